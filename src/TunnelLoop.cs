/*
 * Runs a tunnel run in which trigger volumes move two tunnel segments and two obstacle groups
 * forward in turn. The elapsed minutes from TimeScript decide which obstacle patterns can appear.
 * Obstacle hits remove health according to speed until a fail sequence hands off to
 * PlayAreaScript, GameSounds and LevelFailScript. The flags Is_TunnelTriggerd and Is_ObsTriggerd
 * block repeat triggers and are cleared by Invoke 0.25 s later. Start must run before any trigger,
 * because it sets the singleton, the counters and the car controller reference.
 */
using UnityEngine;

public class TunnelLoop : MonoBehaviour {
	
	/// <summary>
	/// Set in Start so other scripts can reach this instance; if several instances start, the last
	/// one to start wins.
	/// </summary>
	public static	TunnelLoop myScript;
	private	CarController car;
	
	public GameObject MyCar;
	
	public GameObject TunnelObj;

	public GameObject TunnelMain1;
	public GameObject TunnelMain2;
	public GameObject TunnelBar1;
	public GameObject TunnelBar2;
	public bool	Is_TunnelTriggerd;
	/// <summary>
	/// Counts accepted tunnel triggers; its parity picks which segment moves, and its value scales
	/// the new z position.
	/// </summary>
	private int TriggerdCount;
	
	public GameObject Obstacle1;
	public GameObject[] ObstaclesObj1;
	public GameObject Obstacle2;
	public GameObject[] ObstaclesObj2;
	/// <summary>
	/// Set to 75 in Start; each placement moves an obstacle group 150 units forward from its own
	/// previous z.
	/// </summary>
	private int Distance_Obs;
	public bool	Is_ObsTriggerd;
	/// <summary>
	/// Counts accepted obstacle triggers; odd counts place group 1 and even counts place group 2,
	/// so the two groups alternate.
	/// </summary>
	private int ObsTriggerCount;
	private int Rand_Set1Obs;
	private	int Rand_Sets;
	
	public float CarSpeed;
	
	public bool Is_LevelFail = false;
	/// <summary>
	/// One-shot latch that lets the fail sequence run only once, even if later hits push health
	/// further below zero.
	/// </summary>
	public bool LevelFailCon = true;
	public int CarHealth;
	
	public GameObject CarModel;
	public GameObject CarFireBall;
	/// <summary>
	/// Degrees per second around Obstacle1's forward axis; it stays 0 until a score threshold in
	/// ObstcleRotation is met.
	/// </summary>
	private int ObstcleRotateSpeed;
	public GameObject Smoke;
	public GameObject CarFire;
	// Use this for initialization
	void Start () {
		myScript = this;
		TriggerdCount = 0;
		Is_TunnelTriggerd = false;
		
		ObsTriggerCount = 0;
		Is_ObsTriggerd = false;
		
		Distance_Obs = 75;
		
		car = this.GetComponent<CarController>();
		
		CarHealth = 100;
		
		Is_LevelFail = false;
		ObstcleRotateSpeed =0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The controller speed is scaled by 2.237, so a CurrentSpeed of 10 gives 22.37, which is
		// above the smoke threshold of 20.
		CarSpeed = (car.CurrentSpeed * 2.237f);
		Obstacle1.transform.Rotate(Vector3.forward * Time.deltaTime * ObstcleRotateSpeed); 
	   // Smoke is hidden once the speed passes 20; nothing here turns it back on.
	   if(CarSpeed > 20f)
		if(Smoke.gameObject.activeInHierarchy)
				Smoke.gameObject.SetActive(false);
	}
	
	void OnTriggerEnter(Collider Obj){
	if(Obj.tag == "TunnelTrigger" && !Is_TunnelTriggerd && !Is_LevelFail){
			TriggerdCount ++;
			Is_TunnelTriggerd = true;
			TunnelExtension();
			}
	if(Obj.tag == "ObstcleTrigger" && !Is_ObsTriggerd && !Is_LevelFail){
			ObsTriggerCount ++;
			Is_ObsTriggerd = true;
			
			// Under 2 minutes only pattern 1 can appear; from 2 to under 4 minutes pattern 1 or 2;
			// at 4 minutes or more pattern 1, 2 or 3, since both remaining branches call SetsObs.
			if(TimeScript.myScript.TimeInMin < 2){
				SetsObs1();					
				print("Obstcle Set 1");}
			
			else if(TimeScript.myScript.TimeInMin >= 2 && TimeScript.myScript.TimeInMin <4){
				SetsObs2();
				print("Obstcle Set 2");
			}
			else if(TimeScript.myScript.TimeInMin >= 4 && TimeScript.myScript.TimeInMin <6){				
				SetsObs();
				print("Obstcle Set 3");
				}
			else{
				SetsObs();
				print("Obstcle Sets");
			}
				// If the score is below both thresholds, the rotation speed keeps its last value.
				ObstcleRotation();
		}
	
	}
	
	void OnCollisionEnter(Collision Obj){
		if(Obj.transform.tag == "ObstcleObj"){
			CarHitCondition();
				// Pushes the car backward and upward after an obstacle hit.
				gameObject.rigidbody.AddForce(-150,250,-500);
				CarFire.gameObject.SetActive(true);
				CarFireBall.gameObject.SetActive(false);
		}
	}
	void TunnelExtension(){
		// An odd count moves segment 2 and an even count moves segment 1; for example, count 3
		// puts TunnelMain2 at z 1350 and TunnelBar2 at local z 1410.
		if(TriggerdCount % 2 != 0){
			TunnelMain2.transform.position = new Vector3(TunnelMain2.transform.position.x,TunnelMain2.transform.position.y,(450 * TriggerdCount));
			TunnelBar2.transform.localPosition = new Vector3(TunnelBar2.transform.localPosition.x,TunnelBar2.transform.localPosition.y,(470 * TriggerdCount));
		}
		else{
			TunnelMain1.transform.position = new Vector3(TunnelMain2.transform.position.x,TunnelMain2.transform.position.y,(450 * TriggerdCount));	
			TunnelBar1.transform.localPosition = new Vector3(TunnelBar1.transform.localPosition.x,TunnelBar1.transform.localPosition.y,(470 * TriggerdCount));	
		}
		// Without this delayed reset the flag stays set and no further tunnel trigger is accepted.
		Invoke("MakeFalse",0.25f);
	}
	void MakeFalse(){
		Is_TunnelTriggerd = false;
	}
	
/********* Obstcle Set Manupulation ***************/
	
	void SetsObs1(){
	    Rand_Sets = Random.Range(1,1);
		if(Rand_Sets ==1)
			Invoke("NextObstlce1",0.25f);
		else
			Invoke("NextObstlce1",0.25f);
	
}
	void SetsObs2(){
	    // With int arguments, Random.Range excludes the upper bound, so this yields 1 or 2.
	    Rand_Sets = Random.Range(1,3);
		if(Rand_Sets ==1)
			Invoke("NextObstlce1",0.25f);
		else if(Rand_Sets ==2)
			Invoke("NextObstlce2",0.25f);
		else
			Invoke("NextObstlce1",0.25f);
}
	void SetsObs(){
	    // Yields 1, 2 or 3.
	    Rand_Sets = Random.Range(1,4);
		if(Rand_Sets ==1)
			Invoke("NextObstlce1",0.25f);
		else if(Rand_Sets ==2)
			Invoke("NextObstlce2",0.25f);
		else if(Rand_Sets ==3)
			Invoke("NextObstlce3",0.25f);
		else
			Invoke("NextObstlce1",0.25f);
	}
	void ObstcleRotation(){
		// A score of 10000 or more sets 30; a score from 7500 up to that sets 25.
		if(((PlayAreaScript.myScript.FinalScore)/10) >= 1000 ){
			print("Obstcle May Rotate");
			ObstcleRotateSpeed = 30;
		}
		else if(((PlayAreaScript.myScript.FinalScore)/10) >= 750 ){
			print("Obstcle May Rotate");
			ObstcleRotateSpeed = 25;
		}
	}
	void NextObstlce1(){
		// Exactly one of the four children, at index 0 to 3, is shown, so each array needs at
		// least four entries.
		Rand_Set1Obs = Random.Range(0,4);
		if(ObsTriggerCount % 2 != 0){
		for(int i=0;i<=3;i++){
				if(i == Rand_Set1Obs)
					ObstaclesObj1[Rand_Set1Obs].gameObject.SetActive(true);
				else
					ObstaclesObj1[i].gameObject.SetActive(false);
			}

			Obstacle1.transform.position	= new Vector3(
												Obstacle1.transform.position.x,
												Obstacle1.transform.position.y,
												Obstacle1.transform.position.z + Distance_Obs + Distance_Obs
												);		
		}
		else{
		for(int i=0;i<=3;i++){
				if(i == Rand_Set1Obs)
					ObstaclesObj2[Rand_Set1Obs].gameObject.SetActive(true);
				else
					ObstaclesObj2[i].gameObject.SetActive(false);
			}
			
			Obstacle2.transform.position	= new Vector3(
												Obstacle1.transform.position.x,
												Obstacle1.transform.position.y,
												Obstacle2.transform.position.z + Distance_Obs + Distance_Obs
												);
		}
		Invoke("MakeFalseObs",0.25f);
	}
	void NextObstlce2(){
		print(" Set 2 ");
		// One index comes from 0–1 and one from 2–3, so exactly two children are shown, for
		// example 1 and 3.
		Rand_Set1Obs = Random.Range (0,2);
		int Rand_Set2Obs = Random.Range (2,4);
		if(ObsTriggerCount % 2 != 0){
		for(int i=0;i<=3;i++){
			if(i == Rand_Set1Obs){
				ObstaclesObj1[Rand_Set1Obs].gameObject.SetActive(true);
				print("Set 2 1st Obj");
			}
			else if(i == Rand_Set2Obs){
				ObstaclesObj1[Rand_Set2Obs].gameObject.SetActive(true);
				print("Set 2 1st Obj");
			}
			else{
				print("Set 2 Zero Obj");
				ObstaclesObj1[i].gameObject.SetActive(false);
			}
			}
			
			Obstacle1.transform.position	= new Vector3(
												Obstacle1.transform.position.x,
												Obstacle1.transform.position.y,
												Obstacle1.transform.position.z + Distance_Obs + Distance_Obs
												);
		}
		else{
		for(int i=0;i<=3;i++){
			if(i == Rand_Set1Obs){
				ObstaclesObj2[Rand_Set1Obs].gameObject.SetActive(true);
			}
			else if(i == Rand_Set2Obs){
				ObstaclesObj2[Rand_Set2Obs].gameObject.SetActive(true);
			}
			else
				ObstaclesObj2[i].gameObject.SetActive(false);
			}
			
			Obstacle2.transform.position	= new Vector3(
												Obstacle1.transform.position.x,
												Obstacle1.transform.position.y,
												Obstacle2.transform.position.z + Distance_Obs + Distance_Obs
												);
		}
		Invoke("MakeFalseObs",0.25f);	
	}
	void NextObstlce3(){
		// The inverse of pattern 1: one random child is hidden and the other three are shown.
		Rand_Set1Obs = Random.Range(0,4);
		if(ObsTriggerCount % 2 != 0){
			for(int i=0;i<=3;i++){
				if(i == Rand_Set1Obs)
					ObstaclesObj1[Rand_Set1Obs].gameObject.SetActive(false);
				else
					ObstaclesObj1[i].gameObject.SetActive(true);
			}

			Obstacle1.transform.position	= new Vector3(
												Obstacle1.transform.position.x,
												Obstacle1.transform.position.y,
												Obstacle1.transform.position.z + Distance_Obs + Distance_Obs
												);		
		}
		else{
		for(int i=0;i<=3;i++){
				if(i == Rand_Set1Obs)
					ObstaclesObj2[Rand_Set1Obs].gameObject.SetActive(false);
				else
					ObstaclesObj2[i].gameObject.SetActive(true);
			}
			
			Obstacle2.transform.position	= new Vector3(
												Obstacle1.transform.position.x,
												Obstacle1.transform.position.y,
												Obstacle2.transform.position.z + Distance_Obs + Distance_Obs
												);
		}
		Invoke("MakeFalseObs",0.25f);	
	}
	
	/// <summary>
	/// Reopens the obstacle trigger; NextObstlce1, NextObstlce2 and NextObstlce3 each schedule it.
	/// </summary>
	void MakeFalseObs(){
		Is_ObsTriggerd = false;
	}
	
/************* Car Hit Obstacle Damage Condition *****************/
	void CarHitCondition(){
		// At 100 or more, health goes to 0; from 50 up to below 100 it drops by 50; below 50 it
		// drops by 25. Starting from 100, two mid-speed hits or four slow hits cause failure.
		if(CarSpeed >= 100){
			CarHealth = 0;
			CheckLevelFail();			
			print("Car Damaged 100 % ");
		}
		else if(CarSpeed >= 50 && CarSpeed <= 100 ){
			CarHealth -= 50;
			CheckLevelFail();
			print("Car Damaged 50 %");
		}
		else if(CarSpeed < 50 ){
			CarHealth -= 25;
			CheckLevelFail();
			print("Car Damaged 25 %");
		}
	}
	void CheckLevelFail(){
		// LevelFailCon is cleared at the end of this block, so any later call does nothing.
		if(CarHealth <= 0 &&  LevelFailCon ){
			print("Health :" + CarHealth + " LevelFail " );
			Is_LevelFail = true;
			// The engine and play-area sounds stop and the crash sound plays; 1 s later the fail
			// sound and fail screen follow, and 3 s after that the car's rigidbody becomes
			// kinematic.
			PlayAreaScript.myScript.PlayAreaOut();
			
			GameSounds.myScript.Sound_Accel.audio.Stop();
			GameSounds.myScript.Sound_PlayArea.audio.Stop();
			GameSounds.myScript.Sound_Crash.audio.Play();
			
			Invoke("CallLevelFail",1f);
			LevelFailCon = false;
		}
	}
	void CallLevelFail(){
		GameSounds.myScript.Sound_Fail.audio.Play();
		
		Invoke("VechilPhyOff",3.0f);
		LevelFailScript.myScript.LevelFailIn();
	}
	void VechilPhyOff(){
		// A kinematic rigidbody is no longer moved by physics, so the wreck stops moving.
		MyCar.rigidbody.isKinematic = true;
		}
}
