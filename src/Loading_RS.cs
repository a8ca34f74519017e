using UnityEngine;

public class Loading_RS : MonoBehaviour {

	public GUITexture loading_Gui;
	
	Vector3 loading_Gui_Pos = new Vector3(0,0,5);
	
	float buildTextureWidth		=	1280.0f;			
	float buildTextureHeight	=	800.0f;

	/// <summary>
	/// Static so the scene that starts loading can set the target before the Loading scene starts.
	/// </summary>
	public static string levelName = "MenuScene";
	
	
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
		
		// As the game is playing note that the level is being streamed in the background.  Once the progress reports 100% loaded it is okay to switch to that Level.
		if(Application.GetStreamProgressForLevel(levelName) == 1){
			
			//Applying Delay to wait for Loading Screen
			Invoke("LoadLevel", 2);
		}
	}
	
	
	
	void LoadLevel()
	{
		Application.LoadLevel(levelName);
		
	}
	
	
	void GuiTextureResizer (GUITexture guiTextureName, float textureWidth, float textureHeight) 
	{
		guiTextureName.pixelInset = new Rect(0,
		                                     0, 
		                                     
		                                     Screen.width * (textureWidth / buildTextureWidth),
		                                     Screen.height * (textureHeight / buildTextureHeight));
		
		
	}
}
