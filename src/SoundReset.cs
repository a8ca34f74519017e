using UnityEngine;

public class SoundReset : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Forces the saved sound setting back on each time this starts.
		PlayerPrefs.SetString("GAMESOUND","true");
	}
}
