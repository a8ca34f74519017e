/*
 * Animates a loading label. Starting one second after Awake, a dot is added every half second, and
 * the text resets once it grows past 10 characters.
 */
using UnityEngine;

public class LoadingText : MonoBehaviour {
	
	public TextMesh Text_Loading;
	
	void Awake () 
	{
		Text_Loading.text = "Loading.";
		
		InvokeRepeating("loadingprogress", 1, 0.5f);
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	 void loadingprogress()
	{
	 Text_Loading.text = Text_Loading.text + ".";
	

		// "Loading." has 8 characters, so the label grows to 9 and 10 and resets at 11, cycling
		// through one to three dots.
		if (Text_Loading.text.Length > 10) 
		{
			Text_Loading.text = "Loading.";
		}
	}
}
