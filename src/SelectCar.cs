using UnityEngine;

/// <summary>
/// The chosen vehicle, 1 to 5, read by the follow cameras.
/// </summary>
public class SelectCar : MonoBehaviour {
	public static int SelectedCharNo;
}
