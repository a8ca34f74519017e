/*
 * Holds public static strings that other code reads by name; the class has no other behavior, and
 * Start is empty.
 */
using UnityEngine;

public class gameEnums : MonoBehaviour {

	public static string Score="Score1";
	public static  string LevelsUnlocked = "LevelsUnlocked";
	
	public static string Totalflights="totalflights";
	
	/// <summary>
	/// None of these fields is readonly, so any code can reassign one at runtime and every reader
	/// then sees the new value.
	/// </summary>
	public static string flight21unlocked="bike1data";
	public static string flight22unlocked="bike2data";
	public static string flight23unlocked="bike3data";
	
	public static string flight31unlocked="bike4data";
	public static string flight32unlocked="bike5data";
	public static string flight33unlocked="bike5data";
	
	public static string flight41unlocked="bike4data";
	public static string flight42unlocked="bike5data";
	public static string flight43unlocked="bike5data";
	
	public static string flight51unlocked="bike4data";
	public static string flight52unlocked="bike5data";
	public static string flight53unlocked="bike5data";
	
	public static string NoAds="NoAds";
	public static string gplusclicked="false";
	
	
    void Start () {
	
	}

}
