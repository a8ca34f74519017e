/*
 * Turns a downward swipe into a short brake while Is_NeedBreak is set. The press position is
 * stored, and while the finger is held, a drop of 75 pixels or more writes a speed-based negative
 * value to CarController_RS.myScript.CarPickUp.
 */
using UnityEngine;

public class Swipe_RS : MonoBehaviour
{
	public static Swipe_RS myScript;
	CarController car;
	Vector3 DownPos,UpPos,CurPos;
	float SwipeDistance;
	public bool Is_Brake;
	public float BrakeValue;
	public bool Is_NeedBreak;
	
	// Use this for initialization
	void Start ()
	{
		myScript = this;
		Is_Brake = false;
		car = GetComponent<CarController>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Is_NeedBreak)
		{
			if (Input.GetMouseButtonDown(0))
			{
				ButtonDownEvent(Input.mousePosition);
			}
			if (Input.GetMouseButton(0))
			{
				ButtonEvent(Input.mousePosition);
			}
			if (Input.GetMouseButtonUp(0))
			{
				ButtonUpEvent(Input.mousePosition);
			}
		
		}
	}
	
	void ButtonEvent(Vector2 pos)
	{
		CurPos = Input.mousePosition;
		SwipeDistance = DownPos.y - CurPos.y;
		
		if (DownPos.y < UpPos.y && SwipeDistance <= -75)
		{
			
		}
		if (DownPos.y > UpPos.y && SwipeDistance >= 75 && !Is_Brake)
		{
			Is_Brake = true;
			BrakeValueCon();
			CarController_RS.myScript.CarPickUp = BrakeValue;
			// Is_Brake blocks repeat triggers until BrakeDisable clears it, together with
			// BrakeValue, one second later.
			Invoke("BrakeDisable",1f);
		}
		
	}
	void ButtonDownEvent(Vector2 pos)
	{
		DownPos = Input.mousePosition;
	}
	
	void ButtonUpEvent(Vector2 pos)
	{
		
	}
	
	/// <summary>
	/// Example: CurrentSpeed 80 falls in the 50 to 100 band and gives -2; 50 or less gives 0, so
	/// slow cars are not slowed.
	/// </summary>
	void BrakeValueCon ()
	{
		if (car.CurrentSpeed <= 50)
		{
			BrakeValue = 0;
		}
		else if (car.CurrentSpeed > 50 && car.CurrentSpeed <= 100)
		{
			BrakeValue = -2;
		}
		else if (car.CurrentSpeed > 100)
		{
			BrakeValue = -3;
		}
		
	}
	void BrakeDisable()
	{
		BrakeValue = 0;
		Is_Brake = false;
	}
}
