/*
 * xUnit tests that play the game scenes through the stub engine and check what the player would
 * see and what gets saved. Each test starts from Play.Game or Host.Boot. It then advances time
 * with Engine.Frame and Host.Wait, or plants the car, pointer or private fields directly. It reads
 * back GUI texts, transform positions, PlayerPrefs, static script instances and the debug log. The
 * two classes share the helper types Play and Host. The game's scripts are reached through their
 * static myScript fields, so each check depends on the scene having been loaded and framed first.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	static GameObject Car { get { return Play.Find("PlayerCar"); } }

	static float Mph { get { return TunnelLoop.myScript.CarSpeed; } }

	[Fact]
	public void TheChosenCarPicksUpSpeedAndSteersAboveFiftyMph()
	{
		// With CarNum set to 3 before the scene loads, the assertions below expect Car_4 shown and
		// Car_1 hidden.
		Host.Boot(1);
		CarController_RS.CarNum = 3;
		Engine.Load("Game");
		Host.Wait(3.1f);
		Assert.True(Play.Find("Car_4").activeSelf);
		Assert.False(Play.Find("Car_1").activeSelf);
		Assert.True(Play.Find("HelpHand_Right").activeSelf);
		// The stub keeps angles exactly as written. Reading -10 after one frame therefore means
		// the game's code rewrote 350 as 350 − 360 = −10, with at most half a degree of turn in
		// that frame.
		Car.transform.eulerAngles = new Vector3(0, 0, 350);
		Engine.Frame();
		Assert.InRange(Car.transform.eulerAngles.z, -10, -9.5f);
		Host.Wait(1.5f);
		Assert.True(Mph > 50);
		// The speed label, with " mph" stripped, may trail the current speed by up to 2 but never
		// shows more than it.
		Assert.InRange(float.Parse(Play.Get<GUIText>("Speed_T").text.Replace(" mph", "")), Mph - 2, Mph);
		Transform tunnel = Play.Find("TunnelObj").transform;
		Vector2 turn = Host.Point("RightTurn");
		Engine.Pointer(turn.x, turn.y, true);
		// Holding the pointer on the RightTurn element for eight frames is enough for SteerValue
		// to reach 1.
		for (int i = 0; i < 8; i++) Engine.Frame();
		Assert.Equal(1, CarController_RS.myScript.SteerValue);
		Host.Hold("RightTurn", 1);
		float right = Car.transform.position.x;
		// After a second of right turn the car sits 1 to 3.5 units right and the tunnel has
		// turned. Half a second left then moves it over a unit back. A second with no input brings
		// it within half a unit of the centre.
		Assert.InRange(right, 1, 3.5f);
		Assert.NotEqual(0, tunnel.eulerAngles.z);
		Host.Hold("LeftTurn", 0.5f);
		Assert.True(Car.transform.position.x < right - 1);
		Host.Wait(1);
		Assert.InRange(Car.transform.position.x, -0.5f, 0.5f);
		Host.Wait(1);
		Assert.False(Play.Find("HelpHand_Right").activeSelf);
		Assert.False(Play.Find("HelpHand_Left").activeSelf);
	}

	[Fact]
	public void ADownwardSwipeBrakesForOneSecond()
	{
		Play.Game();
		Host.Wait(7);
		float before = Mph;
		// The swipe starts at y 500 and ends at y 300. Screen y grows upward, so this is a 200
		// pixel downward stroke.
		Host.Swipe(640, 500, 640, 300);
		Assert.True(Swipe_RS.myScript.Is_Brake);
		Assert.Equal(-2, CarController_RS.myScript.CarPickUp);
		Host.Wait(0.5f);
		// The brake has cut speed after 0.5 s and has released by 1.1 s.
		Assert.True(Mph < before);
		Host.Wait(0.6f);
		Assert.False(Swipe_RS.myScript.Is_Brake);
	}

	[Fact]
	public void ShortSwipesAndSlowSpeedsDoNotBrake()
	{
		Play.Game();
		// A 70 pixel drop does not brake but an 80 pixel one does. Both come with no wait after
		// Play.Game, and at that speed BrakeValue stays 0 even though Is_Brake is set.
		Host.Swipe(640, 500, 640, 430);
		Host.Tap(640, 300);
		Assert.False(Swipe_RS.myScript.Is_Brake);
		Host.Swipe(640, 500, 640, 420);
		Assert.True(Swipe_RS.myScript.Is_Brake);
		Assert.Equal(0, Swipe_RS.myScript.BrakeValue);
	}

	[Fact]
	public void TunnelBarsMoveThePiecesAheadAndObstacleTriggersShowTheNextSet()
	{
		Play.Game();
		Host.Wait(5.5f);
		Assert.True(Play.Logged("Tunner Triggerd"));
		// After 5.5 s the second tunnel piece stands at 450 with its bar at 470. Putting the car
		// at 465 then sends the first piece to 900 and its bar to 940.
		Assert.Equal(450, Play.Find("TunnelMain2").transform.position.z);
		Assert.Equal(470, Play.Find("TunnelBar2").transform.position.z);
		Car.transform.position = new Vector3(0, 0, 465);
		Host.Wait(0.3f);
		Assert.Equal(900, Play.Find("TunnelMain1").transform.position.z);
		Assert.Equal(940, Play.Find("TunnelBar1").transform.position.z);

		Car.transform.position = new Vector3(0, 0, 150);
		Host.Wait(0.4f);
		// The log texts are matched exactly as the game writes them, spelling included. Only one
		// slot of the first obstacle set may be active.
		Assert.True(Play.Logged("Obstcle Set 1"));
		Assert.Equal(300, Play.Find("Obstacle1").transform.position.z);
		Assert.Single(System.Array.FindAll(TunnelLoop.myScript.ObstaclesObj1, slot => slot.activeSelf));
	}

	/// <summary>
	/// Dividing by 2.237 turns mph into units per second, so 105 mph gives a z velocity of about
	/// 46.9. Zero acceleration keeps the speed from changing during the first frame. The car is
	/// then planted at z 148 with slot 1 of the first obstacle set switched on, and the last
	/// frame's physics step is where a new overlap can be reported.
	/// </summary>
	static void Crash(float mph)
	{
		Car.rigidbody.velocity = new Vector3(0, 0, mph / 2.237f);
		Car.GetComponent<CarController>().acceleration = 0;
		Engine.Frame();
		Car.transform.position = new Vector3(0, 0, 148);
		TunnelLoop.myScript.ObstaclesObj1[1].SetActive(true);
		Engine.Frame();
	}

	[Fact]
	public void AFastHitFailsTheLevelAndTheFailScreenSlidesIn()
	{
		Play.Game();
		Host.Wait(2);
		Crash(105);
		Assert.Equal(0, TunnelLoop.myScript.CarHealth);
		Assert.True(TunnelLoop.myScript.Is_LevelFail);
		Assert.True(Play.Get<AudioSource>("Sound_Crash").isPlaying);
		Assert.False(Play.Get<AudioSource>("Sound_Accel").isPlaying);
		Assert.True(Play.Find("WreckPiece").activeInHierarchy);
		Host.Wait(1.1f);
		// The expected value equals one AddForce of 1500 upward on a mass of 1 under the stub's
		// rule: 1500 / 1 × 1/60 = 25, checked to 3 decimals.
		Assert.Equal(1500 * Engine.Step, Play.Find("WreckPiece").rigidbody.velocity.y, 3);
		Assert.Equal(-1.5f, Play.Get<GUIText>("Distance_T").transform.position.x);
		Assert.True(Play.Get<AudioSource>("Sound_Fail").isPlaying);
		Host.Wait(2.5f);
		Assert.Equal(0.195f, Play.Get<GUITexture>("Btn_Retry").transform.position.y);
		Assert.Equal(0.385f, Play.Get<GUIText>("Score_T").transform.position.x);
		Assert.Equal("" + PlayAreaScript.myScript.FinalScore, Play.Get<GUIText>("Score_T").text);
		Assert.Equal(" " + PlayerPrefs.GetInt(MyEnum.GameBestScore), Play.Get<GUIText>("BestScore_T").text);
		Assert.Equal("00:02", Play.Get<GUIText>("TravelTime_T").text);
		// The car is still moving 3.6 s after the crash and kinematic by 4.6 s.
		Assert.False(Car.rigidbody.isKinematic);
		Host.Wait(1);
		Assert.True(Car.rigidbody.isKinematic);
	}

	[Fact]
	public void DamageFollowsTheSpeedBandAndTheLevelFailsOnce()
	{
		Play.Game();
		Crash(40);
		// From full health, a 40 mph hit leaves 75 and a 70 mph hit then leaves 25. The last 40
		// mph hit takes it to zero and fails the level.
		Assert.Equal(75, TunnelLoop.myScript.CarHealth);
		// The stub reports a pair only when it starts to overlap. Moving the car back to z 100 for
		// a frame ends the contact, so the next Crash is a fresh enter.
		Car.transform.position = new Vector3(0, 0, 100);
		Engine.Frame();
		Crash(70);
		Assert.Equal(25, TunnelLoop.myScript.CarHealth);
		Assert.False(TunnelLoop.myScript.Is_LevelFail);
		Host.Wait(0.1f);
		Assert.Equal(0, Car.transform.position.y);
		Car.transform.position = new Vector3(0, 0, 100);
		Engine.Frame();
		Crash(40);
		Assert.True(TunnelLoop.myScript.Is_LevelFail);
		Car.transform.position = new Vector3(0, 0, 100);
		Engine.Frame();
		Crash(40);
		Host.Wait(1.5f);
		// The extra hit after the failure must not count a second time, so RetryCount is 1.
		Assert.Equal(1, MenuNew.RetryCount);
	}

	[Fact]
	public void EveryThirdFailureAsksForARating()
	{
		Play.Game();
		for (int fail = 1; fail <= 3; fail++)
		{
			Crash(105);
			Host.Wait(3.5f);
			// Each pass expects SHOWRATING only on the third failure, with the scene reloaded
			// between passes.
			Assert.Equal(fail == 3, Play.Logged("SHOWRATING"));
			Engine.Load("Game");
			Engine.Frame();
		}
	}
}

public class PlayTests
{
	static GameObject Car { get { return Play.Find("PlayerCar"); } }

	/// <summary>
	/// Only non-public instance fields are found. A public or misspelled name gives null from
	/// GetField, and SetValue then throws NullReferenceException.
	/// </summary>
	static void Set(object script, string field, object value)
	{
		script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(script, value);
	}

	/// <summary>One yard mark: the car reaches the next multiple of 20.</summary>
	static void YardMark(int yardsBefore)
	{
		Set(PlayAreaScript.myScript, "Yards", yardsBefore);
		// The car is placed half a unit short of the next multiple of 20, so 100 yards puts it at
		// z 2019.5.
		Car.transform.position = new Vector3(0, 0, 20 * yardsBefore + 19.5f);
		Engine.Frame();
	}

	static void Drive(float from, float to, float step)
	{
		for (float z = from; z <= to; z += step) { Car.transform.position = new Vector3(0, 0, z); Engine.Frame(); }
	}

	[Fact]
	public void EachYardMarkCountsOnceWhetherTheCarStandsOrSkipsIt()
	{
		Play.Game();
		Play.Find("Obstacle1").SetActive(false);
		Play.Find("Obstacle2").SetActive(false);
		// Standing near 19.5 for about eleven frames counts one yard, not eleven.
		Drive(19.5f, 19.6f, 0.01f);
		Assert.Equal("1 Yards", Play.Get<GUIText>("Distance_T").text);
		// Jumping 3 units a frame from 22.5 to 61.5 crosses two more marks, and each counts once
		// for a total of 3. The obstacles are off so the car cannot crash.
		Drive(22.5f, 61.5f, 3);
		Assert.Equal("3 Yards", Play.Get<GUIText>("Distance_T").text);
	}

	[Fact]
	public void HudShowsYardsScoreBestTimeNameAndEmblem()
	{
		Host.Boot(1);
		PlayerPrefs.SetString(MyEnum.DriverName, "Ace");
		PlayerPrefs.SetInt(MyEnum.GameBestScore, 25);
		PlayerPrefs.SetInt(MyEnum.EmblumNo, 2);
		Host.Wait(3);
		Engine.Load("Game");
		Host.Wait(5.2f);
		Assert.Equal("Ace", Play.Get<GUIText>("PlayerName").text);
		Assert.Equal("Emblem_2", Play.Get<GUITexture>("Emblem").texture.name);
		Assert.Equal("00:05", Play.Get<GUIText>("TimeText").text);
		int yards = int.Parse(Play.Get<GUIText>("Distance_T").text.Replace(" Yards", ""));
		Assert.True(yards > 2);
		// Each yard is worth 10 points. Since yards > 2, the score is at least 30, which beats the
		// stored best of 25, so both the saved and the shown best take the new score.
		Assert.Equal(yards * 10, PlayAreaScript.myScript.FinalScore);
		Assert.Equal(yards * 10, PlayerPrefs.GetInt(MyEnum.GameBestScore));
		Assert.Equal(yards * 10, PlayAreaScript.myScript.BestScore);
	}

	[Fact]
	public void ClockRollsMinutesAtSixtySeconds()
	{
		Play.Game();
		Play.Find("Obstacle1").SetActive(false);
		Play.Find("Obstacle2").SetActive(false);
		// Starting at 58:54.7, five seconds reach 58:59.7, shown as 58:59. Five more reach 64.7 s,
		// which rolls over to 59:04.
		Set(TimeScript.myScript, "min", 58);
		Set(TimeScript.myScript, "sec", 54.7f);
		Host.Wait(5);
		Assert.Equal("58:59", Play.Get<GUIText>("TimeText").text);
		Host.Wait(5);
		Assert.Equal("59:04", Play.Get<GUIText>("TimeText").text);
		Assert.Equal(59, TimeScript.myScript.TimeInMin);
	}

	[Fact]
	public void PassingYardMarksUnlocksEmblemsAndCarsWithAPopUp()
	{
		Play.Game();
		// Each row of the table below is yards before the mark, unlocked emblems, unlocked cars.
		// Passing 100 here unlocks two of each.
		YardMark(100);
		Assert.Equal(2, PlayerPrefs.GetInt(MyEnum.UnLckdEmblumes));
		Assert.Equal(2, PlayerPrefs.GetInt(MyEnum.UnLckCars));
		Host.Wait(0.7f);
		Assert.Equal(0, Play.Find("CarUnLockGUI").transform.localScale.x);
		Assert.Equal("CarUnLock_1", Play.Get<GUITexture>("CarUnLockGUI").texture.name);
		Assert.Equal("EmblumUnLock_1", Play.Get<GUITexture>("EmblumUnLOckGUI").texture.name);
		Host.Wait(1.5f);
		// The car pop-up has scale x 0 at 0.7 s and has grown to -0.465 by 2.2 s.
		Assert.Equal(-0.465f, Play.Find("CarUnLockGUI").transform.localScale.x);
	}

	[Fact]
	public void YardMarksForEachUnlock()
	{
		Play.Game();
		int[,] marks = { { 19, 0, 0 }, { 20, 2, 0 }, { 100, 2, 2 }, { 225, 3, 2 }, { 250, 3, 3 }, { 475, 4, 3 }, { 500, 4, 4 }, { 750, 5, 4 }, { 950, 6, 4 }, { 1000, 6, 5 } };
		for (int i = 0; i < marks.GetLength(0); i++)
		{
			YardMark(marks[i, 0]);
			Assert.Equal(marks[i, 1], PlayerPrefs.GetInt(MyEnum.UnLckdEmblumes));
			Assert.Equal(marks[i, 2], PlayerPrefs.GetInt(MyEnum.UnLckCars));
		}
	}

	[Fact]
	public void ObstacleSetFollowsMinutesPlayedAndAHighScoreTurnsThem()
	{
		Play.Game();
		Host.Wait(1);
		string[] expected = { "Obstcle Set 1", "Obstcle Set 2", "Obstcle Set 3", "Obstcle Sets" };
		int[] minutes = { 1, 3, 5, 7 };
		for (int i = 0; i < 4; i++)
		{
			// Played minutes of 1, 3, 5 and 7 should choose sets 1, 2, 3 and the mixed sets. Each
			// pass parks the car 3 up and 4.5 ahead of the holder in use, with a score of 7500.
			Set(TimeScript.myScript, "min", minutes[i]);
			Engine.Frame();
			PlayAreaScript.myScript.FinalScore = 7500;
			GameObject holder = Play.Find(i % 2 == 0 ? "Obstacle1" : "Obstacle2");
			Car.transform.position = holder.transform.position + new Vector3(0, 3, 4.5f);
			Host.Wait(0.6f);
			Assert.Equal(expected[i], Debug.lines.FindLast(line => line.StartsWith("Obstcle Set")));
		}
		float turned = Play.Find("Obstacle1").transform.eulerAngles.z;
		Host.Wait(1);
		// With the high score, Obstacle1 turns about 25 degrees in one second, within 1 degree.
		Assert.Equal(25, Play.Find("Obstacle1").transform.eulerAngles.z - turned, 1);
	}

	[Fact]
	public void PauseFreezesTimeAndMutesThenPlayRetryAndHomeLeaveIt()
	{
		Play.Game();
		Host.Wait(2.5f);
		Host.Tap("Btn_Pause");
		// Engine.Frame advances time by Step × timeScale, so with timeScale 0 two seconds of
		// frames leave Time.time where it was.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Play.Find("PausePage").activeSelf);
		Assert.False(Play.Find("PlayAreaObj").activeSelf);
		float frozen = Time.time;
		Host.Wait(2);
		Assert.Equal(frozen, Time.time);
		Assert.False(Play.Find("HelpHand_Right").activeSelf);
		Host.Tap("Btn_Sound");
		Host.Tap("Btn_Play");
		Assert.Equal(1, Time.timeScale);
		// Tapping Btn_Sound while paused keeps the volume at 0 after play resumes.
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Play.Find("PausePage").activeSelf);
		Host.Wait(0.6f);
		Assert.True(Play.Find("HelpHand_Right").activeSelf);

		Host.Tap("Btn_Pause");
		Host.Tap("Btn_Retry");
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Find("PausePage").activeSelf);

		Host.Tap("Btn_Pause");
		Host.Tap("Btn_Home");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.True(MenuNew.Is_CameFromGame);
		Host.Wait(2.1f);
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	static void Fail()
	{
		// A z speed of 50 is about 112 mph, fast enough for the fail path. The four seconds let
		// the fail screen finish sliding in before its buttons are tapped.
		Car.rigidbody.velocity = new Vector3(0, 0, 50);
		Engine.Frame();
		Car.transform.position = new Vector3(0, 0, 148);
		TunnelLoop.myScript.ObstaclesObj1[1].SetActive(true);
		Host.Wait(4);
	}

	[Fact]
	public void LevelFailButtonsRetryGoHomeAndShare()
	{
		Play.Game();
		Fail();
		Host.Tap("Btn_Fb");
		Host.Tap("Btn_Watsap");
		Host.Tap("Btn_FbMsg");
		Host.Tap("Btn_Twitter");
		Assert.True(Play.Logged("GameConfigs2015.shareNew"));
		Assert.True(Play.Logged("gameConfigs.shareWhatsapp I am Playing this game http://share.example/scds/wa/"));
		Assert.True(Play.Logged("gameConfigs.shareFBMessenger I am Playing this game http://share.example/scds/fm/"));
		Assert.True(Play.Logged("gameConfigs.shareTwitter I am Playing this game http://share.example/scds/tw/"));
		Host.Tap("Btn_Retry");
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Wait(2.1f);
		Assert.Equal("Game", Application.loadedLevelName);
		Fail();
		Host.Tap("Btn_Home");
		Host.Wait(2.1f);
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void EachGamePicksATunnelAndObstacleTexturePairAndASkybox()
	{
		Play.Game();
		System.Collections.Generic.HashSet<int> pairs = new System.Collections.Generic.HashSet<int>();
		for (int game = 0; game < 8; game++)
		{
			TheamManager theme = Play.Get<TheamManager>("TheamManager");
			int pair = System.Array.IndexOf(theme.TunnelTex, theme.GameTunnel.mainTexture);
			pairs.Add(pair);
			Assert.Same(theme.ObstcleTex[pair], theme.Obstcle.mainTexture);
			Assert.Contains(Play.Get<Skybox>("MainCamera").material, theme.Skyboxes);
			Engine.Load("Game");
			Engine.Frame();
		}
		// Over eight loads, at least two different texture pairs must come up.
		Assert.True(pairs.Count > 1);
	}

	[Fact]
	public void AdActionsRunOnAndroidAndElsewhereThePcLinesAreLogged()
	{
		Play.Game();
		Fail();
		Assert.True(Play.Logged("gameConfigs.runActions INGAME_page"));
		Assert.True(Play.Logged("gameConfigs.runActions LEVELFAIL_page"));
		Host.Tap("Btn_Retry");
		Assert.True(Play.Logged("gameConfigs.hideGplusBar"));

		Host.Boot(1);
		// A restarted boot on a non-Android platform should log the PC lines in place of any
		// runActions call.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Engine.Load("Game");
		Engine.Frame();
		Fail();
		Assert.True(Play.Logged("Ingame Action Calling In PC"));
		Assert.True(Play.Logged("Add is Calling In PC"));
		Assert.False(Play.Logged("runActions"));
	}
}
