/*
 * Runs the level-fail panel. LevelFailIn tweens the panels and buttons into place with staggered
 * delays, counts the retry, and later may show a rating prompt and run the actions for the
 * level-fail page. Update copies the scores until the level is flagged as failed and routes
 * clicks. A press arms Retry or Home, and a release over the same button leaves through the
 * Loading scene. The share buttons act as soon as they are pressed.
 */
using UnityEngine;

public class LevelFailScript : MonoBehaviour 
{
	public static LevelFailScript myScript;
	
	public GUITexture Panle_LF;
	public GUITexture Ttl_LF;
	public GUITexture Ttl_BestScore;
	public GUITexture Ttl_Score;
	public GUITexture Panel_BestScore;
	public GUITexture Panel_Score;
	public GUITexture Panel_Time;
	public GUITexture BtnBar;
	
	public GUITexture Btn_Home;
	public GUITexture Btn_Mg;
	public GUITexture Btn_Retry;
	public GUITexture Btn_Fb;
	public GUITexture Btn_FbMsg;
	public GUITexture Btn_Twitter;
	public GUITexture Btn_Watsap;
	
	public GUIText Score_T;
	public GUIText BestScore_T;
	public GUIText TravelTime_T;
	
	/// <summary>
	/// Set when Retry or Home is pressed and read when the button is released. Only the Retry and
	/// Home flags are used.
	/// </summary>
	private bool Is_Btn_Home;
	private bool Is_Btn_Mg;
	private bool Is_Btn_Retry;
	private bool Is_Btn_Fb;
	private bool Is_Btn_FbMsg;
	private bool Is_Btn_Twitter;
	private bool Is_Btn_Watsap;

	public GameObject FullTexPng;
	public GameObject AdsFreeBtn;

	// Use this for initialization
	void Start () 
	{
		// Assigned in Start, so reads of myScript before this Start runs see null or an earlier
		// instance.
		myScript = this;
	}
	
	/// <summary>
	/// The delays stagger the entrance: the title and Retry start at 0.5 s, the next buttons at
	/// 0.75 s, the score panels at 1 s, and the last two buttons at 1.25 s. The last tween ends at
	/// 2.25 s, when CheckRating fires.
	/// </summary>
	public void LevelFailIn()
	{

		
		iTween.MoveTo(Ttl_LF.gameObject, iTween.Hash("y", 0.8,"time",1,"islocal",true,"delay",0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Panle_LF.gameObject, iTween.Hash("x", 0,"y",-0.05,"z",1.5, "time",1,"islocal",true,"delay",0, "easetype", iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(Panel_Score.gameObject, iTween.Hash("x", 0.3,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Panel_BestScore.gameObject, iTween.Hash("x", 0.55,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Panel_Time.gameObject, iTween.Hash("y", 0.38,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutBounce));
		
		iTween.MoveTo(Btn_Retry.gameObject, iTween.Hash("y", 0.195,"time",1,"islocal",true,"delay",0.5, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Fb.gameObject, iTween.Hash("x",0.43,"time",1,"islocal",true,"delay",0.75, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Watsap.gameObject, iTween.Hash("x",0.55,"time",1,"islocal",true,"delay",0.75, "easetype", iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(Btn_Twitter.gameObject, iTween.Hash("x",0.32,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_FbMsg.gameObject, iTween.Hash("x",0.65,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("x",0,"time",1,"islocal",true,"delay",1.25, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("x",0.74,"time",1,"islocal",true,"delay",1.25, "easetype", iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(Score_T.gameObject,iTween.Hash("x", 0.385,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(BestScore_T.gameObject,iTween.Hash("x", 0.632,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutSine));
		iTween.MoveTo(TravelTime_T.gameObject, iTween.Hash("y", 0.43,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutSine));
		
		iTween.FadeTo(BtnBar.gameObject,iTween.Hash("alpha", 0.5,"time",0.5f,"delay",0.5, "easetype", iTween.EaseType.easeOutSine));	
		
		FullTexPng.gameObject.SetActive(true);

		iTween.MoveTo(AdsFreeBtn.gameObject, iTween.Hash("x", 7.7,"time",1,"islocal",true,"delay",1, "easetype", iTween.EaseType.easeOutSine));

		// Incremented before CheckRating runs, so the count includes this failure; the 3rd, 6th
		// and 9th failures trigger the prompt.
		MenuNew.RetryCount++;

		// Both calls are invoked by name strings: CheckRating at 2.25 s, then LevelFailAdd at 2.5
		// s.
		Invoke("CheckRating",2.25f);
		Invoke("LevelFailAdd",2.5f);
	}

	void CheckRating()
	{
		if(MenuNew.RetryCount % 3  == 0)
		{
					//Showing Rating Pop Up
			if (Application.platform == RuntimePlatform.Android )
			{
				// On Android, calls a static method on a Java class through Unity's Android
				// bridge; on other platforms it only logs.
				AndroidJavaClass jcRating = new  AndroidJavaClass("com.example.passmsg.MainActivity");
				jcRating.CallStatic("SHOWRATING");
			}
			else 
			{
				print("Giving Rating");
			}
		}
	}

	void LevelFailAdd()
	{
		if (Application.platform == RuntimePlatform.Android )
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page);
		}
		else
		{
			print("Add is Calling In PC");
		}
	}

	void Update () 
	{
		// The scores refresh only while the level is running, so after a failure they keep the
		// last values copied.
		if(TunnelLoop.myScript.Is_LevelFail == false)
		{
			Score_T.text = ""+PlayAreaScript.myScript.FinalScore;
			BestScore_T.text = " " +PlayAreaScript.myScript.BestScore;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			ButtonDownEvent(Input.mousePosition);
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			ButtonUpEvent(Input.mousePosition);
		}
		
	}
	
	void ButtonDownEvent(Vector2 position)
	{
		// Retry and Home only arm on a press; the scene change waits for a release over the same
		// button.
		if(Btn_Retry.GetScreenRect().Contains(position))
		{
			Is_Btn_Retry = true;
		}


		
		if(Btn_Home.GetScreenRect().Contains(position))
		{
			Is_Btn_Home = true;
		}

		// The share buttons act at once on a press, with no release check.
		if(Btn_Fb.GetScreenRect().Contains(position))
		{
			GameConfigs2015.shareNew();
		}
		if(Btn_Watsap.GetScreenRect().Contains(position))
		{
			gameConfigs.mee.shareWhatsapp("I am Playing this game http://share.example/scds/wa/");
		}

		if(Btn_FbMsg.GetScreenRect().Contains(position))
		{
			gameConfigs.mee.shareFBMessenger("I am Playing this game http://share.example/scds/fm/");
		}

		if(Btn_Twitter.GetScreenRect().Contains(position))
		{
			gameConfigs.mee.shareTwitter("I am Playing this game http://share.example/scds/tw/");
		}
	}
	
	void ButtonUpEvent(Vector2 position)
	{
		
		//RETRY BUTTON
		if(Btn_Retry.GetScreenRect().Contains(position))
		{

			if(Is_Btn_Retry == true)
			{
				TimeScript.Start_Time = Time.time;
				
				if (Application.platform == RuntimePlatform.Android )
				{
					gameConfigs.mee.hideGplusBar();
				}
				
				// Loading_RS.levelName must be set before the Loading scene opens, because
				// Loading_RS waits until that level has fully streamed and then loads it 2 seconds
				// later.
				TunnelLoop.myScript.LevelFailCon = true;
				Loading_RS.levelName = "Game";
				Application.LoadLevel("Loading");
			}
		}
		
		
		if(Btn_Home.GetScreenRect().Contains(position))
		{
			
			if(Is_Btn_Home == true)
			{
				if (Application.platform == RuntimePlatform.Android )
				{
					gameConfigs.mee.hideGplusBar();
				}
				// Home goes through the same Loading scene, with MenuScene as the target, and
				// Is_CameFromGame is set before this scene is left.
				MenuNew.Is_CameFromGame = true;
				Loading_RS.levelName = "MenuScene";
				Application.LoadLevel("Loading");
			}
		}


		
		// Cleared on every release, so a press that ends off its button is disarmed.
		Is_Btn_Home = false;
		Is_Btn_Retry = false;
	}
	

}
