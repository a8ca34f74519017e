using UnityEngine;

/// <summary>
/// PlayerPrefs key names of the driver's name, the emblems, the unlocked cars and the best score.
/// </summary>
public class MyEnum : MonoBehaviour {

	public static string DriverName = "DriverName";
	public static string UnLckdEmblumes = "UnLckdEmblumes";
	public static string EmblumNo = "EmblumNo";
	public static string UnLckCars = "UnLckCars";
	public static string GameBestScore = "GameBestScore";

}
