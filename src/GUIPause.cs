/*
 * At Start, gives each listed text a font size of screen width / 35, scales each listed texture by
 * its share of a 1280x800 layout, and stretches each FullTex texture across the screen.
 */
using UnityEngine;

public class GUIPause : MonoBehaviour {
	
	 
	public GUITexture[] MyGUITextures;
	public GUIText[] Texts;
	public GUITexture[] FullTex;

	private float GUITextureHeight;
	private float GUITextureWidth;
	private string TextureSourePath;

	private float GUIPageWidth	=	1280.0f;			
	private float GUIPageHeight =	800.0f;
	
	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i <Texts.Length; i++ )
		{
			// Integer division: a screen 1920 wide gives 54, with the remainder dropped.
			Texts[i].fontSize =Screen.width /35;		
		}
		
		for (int i = 0; i <MyGUITextures.Length; i++ )
		{
			GuiTextureSizer(MyGUITextures[i]);
			
		}
		
		for (int i = 0; i <FullTex.Length; i++ )
		{
			// The full-screen inset ignores the texture's own pixel size.
			FullTex[i].guiTexture.pixelInset = new Rect
				(0,
				 0, 
				 Screen.width ,
				 Screen.height );
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void GuiTextureSizer (GUITexture GUITextureName)
	{
		GUITextureName.pixelInset = new Rect(0,
		                                     0, 
		                                     Screen.width * (GUITextureName.texture.width / GUIPageWidth),
		                                     Screen.height * (GUITextureName.texture.height / GUIPageHeight));
		
	}
}
