/*
 * Sizes GUI elements once, at Start. Each listed texture gets a pixel inset in proportion to its
 * size on a 1280x800 layout, and each text gets a font size of screen width / 35 with integer
 * division, for example 36 on a 1280-wide screen.
 */
using UnityEngine;

public class GUICarSel : MonoBehaviour {

	public GUITexture[] MyGUITextures;
	public GUIText[] Texts;
	
	private float GUITextureHeight;
	private float GUITextureWidth;
	private string TextureSourePath;
	
	private float GUIPageWidth	=	1280.0f;			
	private float GUIPageHeight =	800.0f;
	
	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i <MyGUITextures.Length; i++ )
		{
			GuiTextureSizer(MyGUITextures[i]);
		}
		

		for (int i = 0; i <Texts.Length; i++ )
		{
			Texts[i].fontSize =Screen.width /35;		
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
