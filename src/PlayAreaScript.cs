/*
 * Runs the in-game HUD. Each frame it turns the player car's forward position into yards, score
 * and speed text. On the pause button it freezes time, mutes audio and swaps the play area for the
 * pause page. Each new yard updates the stored best score and checks distance windows that unlock
 * emblems and cars, recording progress in PlayerPrefs and asking UnLockPopUps to show the matching
 * picture. PlayAreaOut slides the HUD elements off screen.
 */
using UnityEngine;

public class PlayAreaScript : MonoBehaviour
{
	public static PlayAreaScript myScript;
	CarController car;
	public GameObject PlayerCar;
	public GameObject PlayAreaObj;
	
	public GUITexture Btn_Pause;
	public bool Is_Paused;
	
	public GameObject PausePage;
	
	public GameObject TimeText;
	
	public GUIText Distance_T;
	int TempDistance;
	int Yards;
	
	public int FinalScore;
	public int BestScore;
	
	public GUIText Speed_T;
	
	public GUITexture Panel_Dist,Panel_Speed,Panel_Time;
	public GUITexture Emblem;
	public Texture[] Emblems;
	
	public GUIText PlayerName;
	public string PlayerNameText;
	/// <summary>
	/// This is static, so the chosen emblem index outlives scene reloads. Start uses it to index
	/// Emblems, so it must stay below Emblems.Length.
	/// </summary>
	public static int EmblumCount;
	
	public GameObject[] HelpHands;
	
	// Use this for initialization
	void Start ()
	{
		PlayerName.text = PlayerPrefs.GetString(MyEnum.DriverName);
		car = GetComponent<CarController>();
		TempDistance = 0;
		myScript = this;
		
		EmblumCheck ();
		
		
	}

	// Update is called once per frame
	void Update () 
	{
		
		if (Input.GetMouseButtonDown(0))
		{
			ButtonDownEvent(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0))
		{
			ButtonUpEvent(Input.mousePosition);
		}
		
		// Distance stops growing once TunnelLoop reports a failed level, but the text below keeps
		// showing the last Yards value.
		if (!TunnelLoop.myScript.Is_LevelFail)
		{
			// Adding 1 before DistanceCal's division by 20 shifts each boundary: z = 19 gives 20,
			// which already counts as the first yard.
			TempDistance = (int)PlayerCar.transform.position.z + 1;
			DistanceCal ();
		}
		Distance_T.text = Yards + " Yards";
		
		Speed_T.text = string.Format("{0:0} mph", TunnelLoop.myScript.CarSpeed);
		
	}
	void DistanceCal()
	{
		// Yards rises by at most one per frame, so a large jump in position is caught up over
		// several frames, each of which scores and runs the unlock checks. Example: TempDistance
		// 60 with Yards 2 gives 60/20 = 3 > 2, so Yards becomes 3 and FinalScore 30.
		if (TempDistance/20 > Yards)
		{
			
			Yards ++;
			FinalScore = Yards * 10;
			BestScoreCal ();
			EmblumUnLockNum ();
		}
		
	}
	
	void ButtonDownEvent(Vector2 position)
	{
		// This acts on press, not release, and only while the play area is showing, which is also
		// what the Play button in PauseScript restores.
		if (Btn_Pause.GetScreenRect().Contains(position) && PlayAreaObj.gameObject.activeInHierarchy)
		{
			Is_Paused = true;
			PlayAreaOff();
			Time.timeScale = 0;
			AudioListener.volume = 0;
			PausePage.gameObject.SetActive(true);
		}
	}
	void ButtonUpEvent(Vector2 position)
	{
		
	}
	void PlayAreaOff()
	{
		PlayAreaObj.gameObject.SetActive(false);
		
	}
	public void PlayAreaOut()
	{
		// Targets of 1.5 and -1.5 lie outside the 0 to 1 viewport range used by GUITexture and
		// GUIText positions. Each element therefore leaves by the right or left edge over one
		// second.
		iTween.MoveTo(Btn_Pause.gameObject,iTween.Hash("x",1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(Distance_T.gameObject,iTween.Hash("x",-1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Speed_T.gameObject,iTween.Hash("x",1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(TimeText.gameObject,iTween.Hash("x",1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
		
		iTween.MoveTo(Panel_Dist.gameObject,iTween.Hash("x",-1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Panel_Speed.gameObject,iTween.Hash("x",1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Panel_Time.gameObject,iTween.Hash("x",1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
		iTween.MoveTo(PlayerName.gameObject,iTween.Hash("x",-1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(Emblem.gameObject,iTween.Hash("x",-1.5f,"time",1f,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutSine));
		
	}
	void BestScoreCal ()
	{
		// The stored best is read again on each new yard. It is overwritten only by a strictly
		// higher score; otherwise BestScore mirrors the stored value.
		if (FinalScore > PlayerPrefs.GetInt(MyEnum.GameBestScore))
		{
			
			BestScore = FinalScore;
			PlayerPrefs.SetInt(MyEnum.GameBestScore,BestScore);
			print("New BestScore :" + BestScore + " : " + PlayerPrefs.GetInt(MyEnum.GameBestScore));
		}
		else 
		{
			BestScore = PlayerPrefs.GetInt(MyEnum.GameBestScore);
		}
	}
	
	void EmblumCheck ()
	{
		Emblem.guiTexture.texture = Emblems[EmblumCount];
	}
	
	void EmblumUnLockNum()
	{
		
		// Each check writes its count only while the stored count is lower, so it does not fire
		// again once reached, and the popup index is one below the stored count. Example: at 21
		// yards with UnLckdEmblumes 0, the count becomes 2 and emblem popup 1 shows. Windows
		// overlap, so one yard can request an emblem and a car popup together.
		if (Yards > 20 && Yards < 250 && PlayerPrefs.GetInt(MyEnum.UnLckdEmblumes) < 2 )
		{
			PlayerPrefs.SetInt(MyEnum.UnLckdEmblumes,2);
			
			UnLockPopUps.myScript.EmblumUnLckNum = 1;
			UnLockPopUps.myScript.EmblumPopUpOn();
		}
		if (Yards > 100 && Yards < 500 && PlayerPrefs.GetInt(MyEnum.UnLckCars) < 2)
		{
			
			PlayerPrefs.SetInt(MyEnum.UnLckCars,2);
			UnLockPopUps.myScript.CarUnLckNum = 1;
			UnLockPopUps.myScript.CarPopUpOn();
		}
		if (Yards > 225 && Yards < 500 && PlayerPrefs.GetInt(MyEnum.UnLckdEmblumes) < 3 )
		{
			
			PlayerPrefs.SetInt(MyEnum.UnLckdEmblumes,3);
			
			UnLockPopUps.myScript.EmblumUnLckNum = 2;
			UnLockPopUps.myScript.EmblumPopUpOn();
		}
		if (Yards > 250 && Yards < 500 && PlayerPrefs.GetInt(MyEnum.UnLckCars) < 3)
		{
			
			PlayerPrefs.SetInt(MyEnum.UnLckCars,3);
			UnLockPopUps.myScript.CarUnLckNum = 2;
			UnLockPopUps.myScript.CarPopUpOn();
		}
		if (Yards > 475 && Yards < 750 && PlayerPrefs.GetInt(MyEnum.UnLckdEmblumes) < 4 )
		{
			
			PlayerPrefs.SetInt(MyEnum.UnLckdEmblumes,4);
			
			UnLockPopUps.myScript.EmblumUnLckNum = 3;
			UnLockPopUps.myScript.EmblumPopUpOn();
		}
		if (Yards > 500 && Yards < 750 && PlayerPrefs.GetInt(MyEnum.UnLckCars) < 4)
		{
			
			PlayerPrefs.SetInt(MyEnum.UnLckCars,4);
			UnLockPopUps.myScript.CarUnLckNum = 3;
			UnLockPopUps.myScript.CarPopUpOn();
		}
		if (Yards > 750 && Yards < 1000 && PlayerPrefs.GetInt(MyEnum.UnLckdEmblumes) < 5 )
		{
			
			PlayerPrefs.SetInt(MyEnum.UnLckdEmblumes,5);
			
			UnLockPopUps.myScript.EmblumUnLckNum = 4;
			UnLockPopUps.myScript.EmblumPopUpOn();
		}
		if (Yards > 950 && Yards < 1000 && PlayerPrefs.GetInt(MyEnum.UnLckdEmblumes) < 6 )
		{
			
			PlayerPrefs.SetInt(MyEnum.UnLckdEmblumes,6);
			
			UnLockPopUps.myScript.EmblumUnLckNum = 5;
			UnLockPopUps.myScript.EmblumPopUpOn();
		}
		if (Yards > 1000 && Yards < 1500 && PlayerPrefs.GetInt(MyEnum.UnLckCars) < 5)
		{
			
			PlayerPrefs.SetInt(MyEnum.UnLckCars,5);
			UnLockPopUps.myScript.CarUnLckNum = 4;
			UnLockPopUps.myScript.CarPopUpOn();
		}
		
		
		
		
	}
	
	
}
