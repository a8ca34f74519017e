/*
 * Fits GUI elements to the screen against a reference page of 800x1280 or 1280x800. Awake picks
 * the page, and the dimension used as the font base, from the screen orientation on Android or
 * from Is_Port elsewhere. Start, which Unity runs after Awake, then uses those values to size the
 * textures, set the font sizes and stretch the full-screen textures.
 */
using UnityEngine;

public class GUIFixer : MonoBehaviour {

	public bool Is_Port;
	public GUITexture[] MyGUITextures;
	public GUIText[] Texts;
	public GUITexture[] FullScreenTex;
	 
	
	private float GUIPageWidth;
	private float GUIPageHeight;
	
	private int TextValue;

	private float GUITextureHeight;
	private float GUITextureWidth;
	private string TextureSourePath;

	void Awake ()
	{	
		if (Application.platform == RuntimePlatform.Android )
		{
			// Portrait uses the taller 800x1280 page and screen height as the font base; landscape
			// swaps both.
			if(Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown)
			{
				GUIPageWidth	=	800.0f;			
				GUIPageHeight =	1280.0f;
				TextValue = Screen.height;
				
			}
		
			else if(Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight)
			{	
				GUIPageWidth	=	1280.0f;			
				GUIPageHeight =	800.0f;
				TextValue = Screen.width;	
			}
		}
		else if(Is_Port)
		{
			GUIPageWidth	=	800.0f;			
			GUIPageHeight =	1280.0f;
			TextValue = Screen.height;
		}
		else if(!Is_Port)
		{
			GUIPageWidth	=	1280.0f;			
			GUIPageHeight =	800.0f;
			TextValue = Screen.width;
		}
	}
	
	
	// Use this for initialization

	void Start () 
	{
		for (int i = 0; i <MyGUITextures.Length; i++ )
		{
			GuiTextureSizer(MyGUITextures[i]);
			
		}
		
		for (int i = 0; i <Texts.Length; i++ )
		{
			// For example, a portrait screen 1280 pixels high gives 1280 / 35 = 36 with integer
			// division.
			Texts[i].fontSize = TextValue /35;
		}
		
		for (int i = 0; i <FullScreenTex.Length; i++ )
		{
			
			// Resets x and y to 0 but keeps z, so the draw order is unchanged; the inset then
			// covers every screen pixel from the origin.
			FullScreenTex[i].transform.position = new Vector3(0, 0, FullScreenTex[i].transform.position.z);
			
			FullScreenTex[i].guiTexture.pixelInset = new Rect
				(0,
				 0, 
				 Screen.width ,
				 Screen.height );
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}


	void GuiTextureSizer (GUITexture GUITextureName)
	{
		GUITextureName.pixelInset = new Rect(0,
		                                     0, 
		                                     Screen.width * (GUITextureName.texture.width / GUIPageWidth),
		                                     Screen.height * (GUITextureName.texture.height / GUIPageHeight));
		
	}
}
