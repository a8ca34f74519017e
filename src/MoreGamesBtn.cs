using SmartLocalization;
using UnityEngine;

public class MoreGamesBtn : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{ 
				// Taps are ignored while the more-games list is already showing, so it cannot be
				// reopened over itself.
				if (Input.GetMouseButtonDown (0) && !WebViewTest.ismoreGamesShowing) {
						if (guiTexture.GetScreenRect ().Contains (Input.mousePosition)) {
								gameConfigs.moreGames ();
						print("Thi is a Button");

			
						}
				}
}
}
