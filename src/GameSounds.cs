/*
 * Holds references to sound objects assigned in the inspector and exposes this instance through
 * the static myScript, set in Awake. It has no behaviour of its own.
 */
using UnityEngine;

public class GameSounds : MonoBehaviour {

	public static GameSounds myScript;

	public GameObject MenuStartSound;
	public GameObject Sound_MenuIn;
	public GameObject Sound_MenuBG;
	public GameObject Sound_Button;
	public GameObject Sound_Amb;
	public GameObject Sound_GlassDown;
	public GameObject Sound_CarSelBtn;
	public GameObject Sound_PlayArea;
	public GameObject Sound_Crash;
	public GameObject Sound_Fail;
	public GameObject Sound_Accel;
		
	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
