/*
 * At Start, sizes each listed texture against a 1280x800 layout and stretches each FullScreens
 * texture to the full screen. On Android only, it then runs the configured actions for the menu
 * page.
 */
using UnityEngine;

public class GUIMenu : MonoBehaviour {

	public GUITexture[] MyGUITextures;
	public GUITexture[] FullScreens;
	
	private float GUITextureHeight;
	private float GUITextureWidth;
	private string TextureSourePath;
	private float GUIPageWidth	=	1280.0f;			
	private float GUIPageHeight =	800.0f;

	// Use this for initialization
	void Start () {

		for (int i = 0; i <MyGUITextures.Length; i++ )
		{
			GuiTextureSizer(MyGUITextures[i]);
		}

		for (int i = 0; i <FullScreens.Length; i++ )
		{
			FullScreens[i].guiTexture.pixelInset = new Rect
				(0,
				 0, 
				 Screen.width ,
				 Screen.height );
		}

		if (Application.platform == RuntimePlatform.Android )
		{
			gameConfigs.mee.runActions(gameConfigs.MENU_page);
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void GuiTextureSizer (GUITexture GUITextureName)
	{
		// For example, a texture 256 pixels wide on a 2560-wide screen gets a 512-pixel inset.
		GUITextureName.pixelInset = new Rect(0,
		                                     0, 
		                                     Screen.width * (GUITextureName.texture.width / GUIPageWidth),
		                                     Screen.height * (GUITextureName.texture.height / GUIPageHeight));
		
	}
}
