// A plain stand-in for the game's ads and cross-promotion service.
using UnityEngine;

public class GameConfigs2015
{
	public static void moreGames()
	{
		Debug.Log("ads: more games page opened");
	}
}
