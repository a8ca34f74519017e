/*
 * Drives the player's car on each physics step from a steering value and a slowly rising pick-up
 * value. It turns presses on two on-screen turn buttons into steering and rotates the tunnel
 * object one degree per frame while a button is held. Update reads input in a fixed order: the
 * throttle ramp, held-button steering (or zero when nothing is held), press and release handling,
 * and then AutoSteer, which can add to or reset what the buttons set. The turn flags are shared by
 * ButtonEvent, ButtonUpEvent and AutoSteer, and keep automatic centring out of the way while a
 * button steers. Level-fail, pause, brake and speed state come from the TunnelLoop, PlayAreaScript
 * and Swipe_RS singletons.
 */
using UnityEngine;

public class CarController_RS : MonoBehaviour {

	//car SCRIPT
	
	public static CarController_RS myScript;

	private CarController car; // the car controller we want to use
	
	public float CarSpeed;
	/// <summary>
	/// Throttle passed to car.Move. CarStart raises it by 1 every 30 counted frames while it is at
	/// most 10, and Update forces it to 0 on each frame once the level has failed.
	/// </summary>
	public float CarPickUp;
	
	/// <summary>
	/// Steering passed to car.Move. The buttons clamp it to -1..1 in 0.25 steps, AutoSteer pushes
	/// it by 0.5, and Update zeroes it on any frame with no mouse button held.
	/// </summary>
	public float SteerValue;
	
	
	public GUITexture RightTurn;
	public GUITexture LeftTurn; 

	
	/// <summary>
	/// True while the matching turn button is actively steering. AutoSteer leaves steering alone
	/// while either flag is set, and ButtonUpEvent clears both on every release.
	/// </summary>
	private bool Is_RightTurn;
	private bool Is_LeftTurn;
	
	//TUNNEL SETUP
	
	public GameObject MyTunnel;
	public GameObject MyCar;
	
	/// <summary>
	/// Reference layout size: a texture's pixel size is scaled by the ratio of the real screen to
	/// 1280x800.
	/// </summary>
	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;

	private float TunnelValue;


	//CAR SELECTION Setup
	public GameObject[] Cars;
	/// <summary>
	/// Index into Cars of the model to show. Because it is static, it is shared by all instances
	/// and kept across scene loads.
	/// </summary>
	public static int CarNum;

	// Help Hands Enabling
	public GameObject[] HelpHands;
	
	/// <summary>
	/// Counts CarStart calls between throttle steps and resets to 0 when it reaches 30.
	/// </summary>
	private int FrameCount;

	private float GUITextureHeight;
	private float GUITextureWidth;
	private string TextureSourePath;
	
	// Use this for initialization
	void Awake()
	{
		// Looked up on the same GameObject in Awake, so it is ready before the first FixedUpdate,
		// which calls Move on it without a null check.
		car = GetComponent<CarController>();
	}
	
	void Start() 
	{
		// Assigned in Start rather than Awake, so other scripts that read myScript before this
		// Start runs see null or an earlier instance.
		myScript = this;

		CarStart();
	
		GuiTextureSizer(RightTurn);
		GuiTextureSizer(LeftTurn);
		
		//Car Selection Calling
		CheckCar();

		// Invoked by its name as a string, so renaming HelpHandsRightOn breaks the hint chain
		// without a compile error. In the chain, hand 0 appears after 3 s and stays for 3 s, then
		// hand 1 shows for 1 s, then both hide.
		Invoke("HelpHandsRightOn",3);

		if (Application.platform == RuntimePlatform.Android )
		{
			gameConfigs.mee.runActions(gameConfigs.INGAME_page);
		}
		else
		{
			print("Ingame Action Calling In PC");
		}
	}

	//Help Hands
	void HelpHandsRightOn()
	{
		// If the level has already failed when the timer fires, nothing is shown and the chain
		// stops here.
		if(TunnelLoop.myScript.Is_LevelFail == false)
		{
			HelpHands[0].gameObject.SetActive(true);
			
			Invoke("HelpHandsRightOff",3);
		}
	}
	void HelpHandsRightOff()
	{
		if(TunnelLoop.myScript.Is_LevelFail == false)
		{
			HelpHands[0].gameObject.SetActive(false);
			HelpHands[1].gameObject.SetActive(true);
			
			Invoke("HelpHandsAllOff",1);
		}
		else
		{
			// A failure during the first hint hides both hands, and the final HelpHandsAllOff call
			// is not scheduled.
			HelpHands[0].gameObject.SetActive(false);
			HelpHands[1].gameObject.SetActive(false);
		}
	}
	void HelpHandsAllOff()
	{
		HelpHands[0].gameObject.SetActive(false);
		HelpHands[1].gameObject.SetActive(false);
	}
	
	//Car Selection = 0-5
	void CheckCar()
	{
		// Only indices 0-4 are visited. The CarNum entry is enabled and the rest are disabled, so
		// a CarNum outside 0-4 leaves all five hidden.
		for(int i=0 ; i < 5; i++)
		{
			if(i == CarNum)
			{
				Cars[CarNum].gameObject.SetActive(true);
			}
			else
			{
				Cars[i].gameObject.SetActive(false);
			}
		}
	}
	
	void FixedUpdate() 
	{
		// Runs on every physics step, including after a failure, when Update has already set
		// CarPickUp to 0.
		car.Move(SteerValue, CarPickUp);
	}
	
	void Update() 
	{
		// Throttle ramp. Starting from 0, CarPickUp reaches 1 after 30 calls to CarStart and stops
		// rising once it passes 10, which is 11 after 330 calls, unless braking or a failure
		// interrupts.
		if (CarPickUp <= 10 && Swipe_RS.myScript.Is_Brake == false && TunnelLoop.myScript.Is_LevelFail == false)
		{
			CarStart();
		}

		if (TunnelLoop.myScript.Is_LevelFail == true)
		{
			CarPickUp = 0;
		}

		
		if(Input.GetMouseButton(0))
		{
			//EXTRA BUTTONS EVENT
			ButtonEvent(Input.mousePosition);
		}

		else
		{
			// With no press, steering returns to 0 before AutoSteer runs, so on these frames
			// AutoSteer's ±0.5 push is the only steering.
			SteerValue = 0;
		}

		if(Input.GetMouseButtonDown(0))
		{
			ButtonDownEvent(Input.mousePosition);
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			ButtonUpEvent(Input.mousePosition);
		}

		// Runs last, so it can override or reset the steering set by the button handlers above.
		AutoSteer();
	}


	/// <summary>
	/// Accelerometer form of the right-turn path. Under the same gating, plus no brake, it rotates
	/// the tunnel by -1 degree and, while the car is inside the x/y band, takes SteerValue straight
	/// from Input.acceleration.x.
	/// </summary>
	void CarTiltControll()
	{
		if(TunnelLoop.myScript.Is_LevelFail == false && PlayAreaScript.myScript.Is_Paused == false && TunnelLoop.myScript.CarSpeed >50 && Swipe_RS.myScript.Is_Brake == false)
		{
			TunnelValue +=0.25f;
			MyTunnel.transform.eulerAngles = new Vector3 (MyTunnel.transform.eulerAngles.x, MyTunnel.transform.eulerAngles.y, MyTunnel.transform.eulerAngles.z - 1);
				
			if (SteerValue <= 1) 
			{
				if (MyCar.transform.position.y > -1.7f && MyCar.transform.position.y <= 1.3f) 
				{
					if (MyCar.transform.position.x <= 3.5f) 
					{
						if (MyCar.transform.position.x > -3.5) 
						{
							SteerValue = Input.acceleration.x;
						}
					}
				}
			}
		} 
	}


	void ButtonEvent(Vector2 pos)
	{
		// Every steering change here needs a running, unpaused level and a TunnelLoop speed above
		// 50. Otherwise SteerValue keeps its previous value, apart from the failure reset below.
		if(TunnelLoop.myScript.Is_LevelFail == false && PlayAreaScript.myScript.Is_Paused == false && TunnelLoop.myScript.CarSpeed >50)
		{
			// Right is checked first, so a touch inside both rectangles counts as a right turn.
			// Each held frame rotates the tunnel's z angle by -1 degree; for example, one second
			// at 60 fps turns it 60 degrees.
			if(RightTurn.GetScreenRect().Contains(pos) && Swipe_RS.myScript.Is_Brake == false)
			{
				TunnelValue +=0.25f;
				MyTunnel.transform.eulerAngles = new Vector3 (MyTunnel.transform.eulerAngles.x,MyTunnel.transform.eulerAngles.y,MyTunnel.transform.eulerAngles.z-1);
				
				// SteerValue grows by 0.25 per frame, so holding right reaches the cap of 1 after four
				// frames and stays there; leaving the band x in (-3.5, 3.5], y in (-1.7, 1.3] drops it to
				// zero.
				if(SteerValue <=1)
				{
					if (MyCar.transform.position.y > -1.7f && MyCar.transform.position.y <= 1.3f)
					{
						if (MyCar.transform.position.x <= 3.5f) 
						{
							if(MyCar.transform.position.x > -3.5)
							{
								SteerValue = Mathf.Clamp(SteerValue + 0.25f, -1, 1);
								Is_RightTurn = true;
								Is_LeftTurn = false;
								
							}
							else
							{
								SteerValue = 0;
								Is_RightTurn = false;
							}
						}
						else
						{
							SteerValue = 0;
							Is_RightTurn = false;
						}
					}
					else
					{
						SteerValue = 0;
						Is_RightTurn = false;
					}
				}
				else
				{
					SteerValue = 0;
					Is_RightTurn = false;
				}
			}
			
			else if(LeftTurn.GetScreenRect().Contains(pos) && Swipe_RS.myScript.Is_Brake == false)
			{
				// Mirror of the right turn: the tunnel turns +1 degree per frame and SteerValue
				// falls by 0.25 per frame down to -1.
				MyTunnel.transform.eulerAngles = new Vector3 (MyTunnel.transform.eulerAngles.x,MyTunnel.transform.eulerAngles.y,MyTunnel.transform.eulerAngles.z+1);
				TunnelValue -=0.25f;
				
				if (SteerValue >= -1)
				{
					if (MyCar.transform.position.y > -1.7f && MyCar.transform.position.y <= 1.3f)
					{
						if (MyCar.transform.position.x <= 3.5f) 
						{
							if(MyCar.transform.position.x > -3.5)
							{
								Is_LeftTurn = true;
								Is_RightTurn = false;
								SteerValue = Mathf.Clamp(SteerValue - 0.25f, -1, 1);				
							}
							else
							{
								SteerValue = 0;
							}
							
						}
						else
						{
							SteerValue = 0;
						}
					}
					else
					{
						SteerValue = 0;
					}
				}
				else
				{
					SteerValue = 0;
				}
			}
			
			
			else
			{
				// A touch outside both buttons cancels steering.
				SteerValue = 0;
				TunnelValue =0;
			}
		}
		
		// Runs regardless of the gate above, so a failed level zeroes steering on every held
		// frame.
		if(TunnelLoop.myScript.Is_LevelFail == true)
		{
			SteerValue = 0;
			TunnelValue =0;
		}
	}
	
	void ButtonDownEvent(Vector2 pos)
	{
		 
	}
	
	void ButtonUpEvent(Vector2 pos)
	{
		// A release over the button that was steering clears it. Update has already zeroed
		// SteerValue on this frame, because the button is no longer held, so the lasting effect
		// here is on TunnelValue.
		if(RightTurn.GetScreenRect().Contains(pos) && Is_RightTurn == true)
		{
			Is_RightTurn = false;
			SteerValue =0;
			TunnelValue =0;
		}
		if(LeftTurn.GetScreenRect().Contains(pos) && Is_LeftTurn == true)
		{
			Is_LeftTurn = false;
			SteerValue =0;
			TunnelValue =0;
		}

		// Both flags are cleared on every release, wherever it lands, so AutoSteer can act again
		// on the next frame.
		Is_RightTurn = false;
		Is_LeftTurn = false;
		
	}
	
	void CarStart()
	{
		// For example, calls 1 to 29 only count; the 30th adds 1 to CarPickUp and restarts the
		// count.
		FrameCount=FrameCount+1;
		if(FrameCount == 30)
		{
			CarPickUp +=1;
			FrameCount=0;
		}
		
	}

	void GuiTextureSizer (GUITexture GUITextureName)
	{
		// The inset is the texture size scaled against the 1280x800 layout. For example, a 128x80
		// texture on a 1920x1200 screen gets a 192x120 inset at the origin.
		GUITextureName.pixelInset = new Rect(0,
		                                     0, 
		                                     Screen.width * (GUITextureName.texture.width / GUIPageWidth),
		                                     Screen.height * (GUITextureName.texture.height / GUIPageHeight));
		
	}


	/// <summary>
	/// Pulls the car toward x = 0 while no turn button is steering. Inside y in (-1.7, 1.3], x in
	/// (0.5, 3.5] steers by -0.5 and x in [-3.5, -0.5) steers by +0.5, and each push rotates the
	/// tunnel one degree.
	/// </summary>
	void AutoSteer()
	{
		if (MyCar.transform.position.y > -1.7f && MyCar.transform.position.y <= 1.3f)
		{
			if (MyCar.transform.position.x <= 3.5f) 
			{
				if(MyCar.transform.position.x > 0.5f && Is_RightTurn == false && Is_LeftTurn == false)
				{
					SteerValue -=0.5f;
					
					TunnelValue +=0.5f;
					MyTunnel.transform.eulerAngles = new Vector3 (MyTunnel.transform.eulerAngles.x,MyTunnel.transform.eulerAngles.y,MyTunnel.transform.eulerAngles.z-1);
				}


			}
		}
		
		if (MyCar.transform.position.y > -1.7f && MyCar.transform.position.y <= 1.3f)
		{
			if (MyCar.transform.position.x >= -3.5f) 
			{
				if(MyCar.transform.position.x < -0.5f && Is_RightTurn == false && Is_LeftTurn == false)
				{					
					SteerValue +=0.5f;
					
					TunnelValue -=0.5f;
					MyTunnel.transform.eulerAngles = new Vector3 (MyTunnel.transform.eulerAngles.x,MyTunnel.transform.eulerAngles.y,MyTunnel.transform.eulerAngles.z+1);
				}
			}
		}

		// In the centre band |x| <= 0.25, steering stops and the car eases toward x = 0. Between
		// 0.25 and 0.5, neither the push nor the centring applies.
		if(MyCar.transform.position.x >= -0.25f)
		{
			if(MyCar.transform.position.x <= 0.25f && Is_RightTurn == false && Is_LeftTurn == false)
			{
				SteerValue =0;
				TunnelValue =0;
				// A Lerp with t = deltaTime * 2 covers about 2/60 of the remaining gap per frame
				// at 60 fps, so the approach slows as the car nears 0.
				MyCar.transform.position = Vector3.Lerp(MyCar.transform.position, new Vector3(0, MyCar.transform.position.y, MyCar.transform.position.z), Time.deltaTime * 2);

				if(TunnelLoop.myScript.Is_LevelFail == false)
				{
					// DeltaAngle maps each Euler angle into -180..180 before the Lerp, so 350
					// degrees becomes -10 and eases back to 0 instead of sweeping through 180.
					// This step is skipped once the level has failed.
					MyCar.transform.eulerAngles =  Vector3.Lerp(new Vector3(Mathf.DeltaAngle(0, MyCar.transform.eulerAngles.x), Mathf.DeltaAngle(0, MyCar.transform.eulerAngles.y), Mathf.DeltaAngle(0, MyCar.transform.eulerAngles.z)), new Vector3(0, 0, 0), Time.deltaTime * 2);
				}
			}
		}	

	}
	


}
