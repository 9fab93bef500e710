using UnityEngine;

/// <summary>
/// Loading screen: goes on to the level that SelectLevel set before switching here.
/// </summary>
public class Loading : MonoBehaviour {
	public static string LevelToLoad;

	void Start () {
		Application.LoadLevel(LevelToLoad);
	}
}
