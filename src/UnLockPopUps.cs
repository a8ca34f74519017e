/*
 * Shows unlock pictures for PlayAreaScript. Callers first set CarUnLckNum or EmblumUnLckNum, which
 * must index CarUnLockTex or EmblumeTex, then call the matching PopUpOn method. Each one swaps the
 * texture and starts a scale to (0, 0) after 0.1 seconds. It then queues, with no wait, a second
 * scale to (-0.465, -0.2) whose own 1.5 second delay starts it later.
 */
using UnityEngine;

public class UnLockPopUps : MonoBehaviour {

	public static UnLockPopUps myScript;
	
	public GUITexture CarUnLockGUI;
	public Texture[] CarUnLockTex;
	
	public GUITexture EmblumUnLOckGUI;
	public Texture[] EmblumeTex; 
	 
	public int CarUnLckNum,EmblumUnLckNum;
	
	void Start () 
	{
		myScript = this;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	public void EmblumPopUpOn ()
	{
		EmblumUnLOckGUI.texture = EmblumeTex[EmblumUnLckNum];
		iTween.ScaleTo(EmblumUnLOckGUI.gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"islocal",true,"delay",0.1,"easetype",iTween.EaseType.easeOutSine));
		Invoke("EmblumPopUpOff",0f);
	}
	void EmblumPopUpOff ()
	{
		iTween.ScaleTo(EmblumUnLOckGUI.gameObject,iTween.Hash("x",-0.465,"y",-0.2,"time",0.5,"islocal",true,"delay",1.5,"easetype",iTween.EaseType.easeOutSine));
	}
	public void CarPopUpOn ()
	{
		CarUnLockGUI.texture  = CarUnLockTex[CarUnLckNum];
		iTween.ScaleTo(CarUnLockGUI.gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"islocal",true,"delay",0.1,"easetype",iTween.EaseType.easeOutSine));
		Invoke("CarPopUpOff",0f);
	}
	
	
	void CarPopUpOff ()
	{
		iTween.ScaleTo(CarUnLockGUI.gameObject,iTween.Hash("x",-0.465,"y",-0.2,"time",0.5,"islocal",true,"delay",1.5,"easetype",iTween.EaseType.easeOutSine));
	}
}
