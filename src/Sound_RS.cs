/*
 * Keeps the global sound choice as "true" or "false" under GAMESOUND in PlayerPrefs, defaulting to
 * "true" when the key is missing. It mirrors that choice in the static Sound, which other scripts
 * read to set the listener volume. A press and release inside the button flip the choice, swap the
 * icon and set the volume. Input is ignored while WebViewTest's more-games view is showing.
 */
using UnityEngine;

public class Sound_RS : MonoBehaviour {

public GUITexture Sound_Btn; 
public Texture Sound_Off_Texture,Sound_On_Texture;  
public static bool Sound;
bool Is_SoundBtn;
public bool Is_SettingsPage;



void Start () {

		if (!PlayerPrefs.HasKey("GAMESOUND")) 
		{ 
			PlayerPrefs.SetString("GAMESOUND","true");
		}
		if (PlayerPrefs.GetString("GAMESOUND") == "true")
		{
			Sound = true;
			this.guiTexture.texture = Sound_On_Texture;
		}
		else 
		{
			Sound = false;
			this.guiTexture.texture = Sound_Off_Texture;
		}
}
	
	
	void Update () {
        if (Input.GetMouseButtonDown(0) && !WebViewTest.ismoreGamesShowing)
		{
			ButtonDownEvent(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp(0)&& !WebViewTest.ismoreGamesShowing)
		{
			ButtonUpEvent(Input.mousePosition);
		}
	}
	void ButtonDownEvent(Vector2 position)
	{
		if (Sound_Btn.GetScreenRect().Contains(position))
		{
			Is_SoundBtn = true;
		}
		
	}
	void ButtonUpEvent(Vector2 position)
	{
		if (Sound_Btn.GetScreenRect().Contains(position) && Is_SoundBtn)
		{
			if (Sound)
			{
				PlayerPrefs.SetString("GAMESOUND","false");
				Sound = false;
				this.guiTexture.texture = Sound_Off_Texture;
				AudioListener.volume = 0;
				
			}
			else 
			{
				PlayerPrefs.SetString("GAMESOUND","true");
				Sound = true;
				this.guiTexture.texture = Sound_On_Texture;
				AudioListener.volume = 1;
				
			}
		}
		Is_SoundBtn = false;
	}
}
