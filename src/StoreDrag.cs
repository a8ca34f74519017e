/*
 * Measures vertical drags while Is_LevelSel is set. Each held frame turns the finger's movement
 * since the last frame into offset at 0.001 per pixel, and sets isMoving once that movement
 * reaches 0.1 pixels. After release, offset decays each frame.
 */
using UnityEngine;

public class StoreDrag : MonoBehaviour {

	public static StoreDrag myScript;
	public GameObject dragObj;
	float Pos1,Pos2;
	
	bool ishold;
	public float diff;
	float ydiff;
	private float initx;
	private float offset;
	private float Maxlimit;
	private float Minlimit;
	public bool onpress;


	public bool isMoving;
	public bool Is_LevelSel;


	// Use this for initialization
	void Start () {
	
	myScript = this;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if(Is_LevelSel)
		{
		
		if(Input.GetMouseButtonDown(0))
		{
			initx = Input.mousePosition.y;
			print("initx" + initx);
			onpress=true;
		}
		if(Input.GetMouseButtonUp(0))
		{
			onpress= false;
		}
		if(onpress)
		{
		ydiff = Input.mousePosition.y - initx;
		initx = Input.mousePosition.y;
		
		offset = ydiff*.001f;
		if(ydiff <0.1f && ydiff > -0.1f)
		{
			isMoving = false;
			print("Swipe ");
		}
		else 
		{
			isMoving = true;
		}
		}
		else 
		{
			// Example: a 50 pixel move gives 0.05, which falls to 0.045 and then 0.0405 over the
			// next frames.
			offset = offset*.9f;
		}
		}
		
		
		
		
	}
}
