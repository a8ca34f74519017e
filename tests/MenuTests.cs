/*
 * Drives the menu scene with taps, drags, typed text and timed waits, then checks GUI colours,
 * scales, positions and textures, saved PlayerPrefs keys, the loaded level and lines logged to
 * Debug.lines. Every test begins with Play.Menu or Host.Boot. It then moves between pages with
 * Host.Tap and Host.Wait, and the waits give page animations time to finish before the asserts.
 * Some tests write PlayerPrefs directly or call GoogleIABManager.purchaseSucceeded to reach states
 * that taps alone do not.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static bool Shown(string name) { return Play.Get<GUITexture>(name).transform.localScale.x == 0; }

	[Fact]
	public void MenuOpensWithSoundsAndPulsingPlayAndItsPagesComeAndGo()
	{
		// Play.Menu boots and waits six seconds, which the loading test shows is past the switch
		// to MenuScene.
		Play.Menu();
		Assert.True(Play.Get<AudioSource>("Sound_MenuIn").isPlaying);
		Assert.True(Play.Get<AudioSource>("Sound_MenuBG").isPlaying);
		GUITexture play = Play.Get<GUITexture>("Btn_Play");
		// lowest starts at 1 and highest at 0; each Clamp moves them toward the sampled alpha, so
		// after 150 frames they hold the minimum and maximum seen.
		float lowest = 1, highest = 0;
		for (int i = 0; i < 150; i++) { Engine.Frame(); lowest = Mathf.Clamp(play.color.a, 0, lowest); highest = Mathf.Clamp(play.color.a, highest, 1); }
		// The pulse must dip below 0.1 and rise above 0.45 within those frames.
		Assert.True(lowest < 0.1f && highest > 0.45f);

		Host.Tap("Btn_Set");
		Host.Wait(1.5f);
		Assert.True(Shown("Panel_Set"));
		// The car unlock count is written while the settings page is open; with 2, lock icon 3 is
		// expected hidden and lock icon 4 still shown after returning home.
		PlayerPrefs.SetInt(MyEnum.UnLckCars, 2);
		Host.Tap("Btn_Home_Set");
		Host.Wait(2);
		Assert.False(Shown("Panel_Set"));
		Assert.Equal(0, Play.Get<GUITexture>("Btn_Set").transform.position.x);
		Assert.False(Play.Find("IconLock_3").activeSelf);
		Assert.True(Play.Find("IconLock_4").activeSelf);

		Host.Tap("Btn_Store");
		Host.Wait(1.5f);
		Assert.True(Shown("Panel_Store"));
		Host.Tap("Btn_Home_Str");
		Host.Wait(2);
		Assert.False(Shown("Panel_Store"));
		Assert.Equal(0.05f, Play.Get<GUITexture>("Btn_Store").transform.position.y);
	}

	[Fact]
	public void PressOnOneMenuButtonAndReleaseOnAnotherDoesNothing()
	{
		Play.Menu();
		// Play.PressRelease presses on the first button and releases on the second; none of these
		// pairs may open a page, checked after the same 1.5 s used to open one.
		Play.PressRelease("Btn_Mg", "Btn_Store");
		Play.PressRelease("Btn_Set", "Btn_Store");
		Play.PressRelease("Btn_Store", "Btn_Set");
		Host.Wait(1.5f);
		Assert.False(Shown("Panel_Store"));
		Assert.False(Shown("Panel_Set"));
	}

	[Fact]
	public void CarSelectPicksACarAndRefusesALockedOne()
	{
		Play.Menu();
		Host.Tap("Btn_Play");
		Host.Wait(2.5f);
		Assert.True(Play.Find("IconLock_2").activeSelf);
		// Tapping the third icon sets CarNum to 2, one below the icon number, turns that icon
		// green and swaps the first car's model for the third.
		Host.Tap("CarIcon_3");
		Assert.Equal(2, CarController_RS.CarNum);
		Assert.Equal("CarIconGreen_3", Play.Get<GUITexture>("CarIcon_3").texture.name);
		Assert.True(Play.Find("MyCar_3").activeSelf);
		Assert.False(Play.Find("MyCar_1").activeSelf);
		// Start is expected dimmed to alpha 0.2 here, and tapping it neither opens the name page
		// nor leaves MenuScene.
		Assert.Equal(0.2f, Play.Get<GUITexture>("Btn_Start_Cs").color.a);
		Host.Tap("Btn_Start_Cs");
		Host.Wait(1);
		Assert.False(MenuNew.myScript.Is_NamePlatePage);
		Assert.Equal("MenuScene", Application.loadedLevelName);

		// Going back to the menu resets CarNum to 0 and shows the first car again.
		Host.Tap("Btn_Menu_Cs");
		Assert.Equal(0, CarController_RS.CarNum);
		Assert.True(Play.Find("MyCar_1").activeSelf);
	}

	[Fact]
	public void DriverNameIsAskedTypedAndSavedThenTheGameLoads()
	{
		Play.Menu();
		Host.Tap("Btn_Play");
		Host.Wait(2.5f);
		Host.Tap("Btn_Start_Cs");
		Host.Wait(1);
		// Start from car select opens the name page first rather than loading the game.
		Assert.True(MenuNew.myScript.Is_NamePlatePage);
		Host.Tap("Btn_Edit");
		Assert.True(TouchScreenKeyboard.visible.active);
		Host.Type("Speedy");
		Assert.Equal("Speedy", Play.Get<GUIText>("NameInPanel").text);
		// The second tap on Btn_Edit both stores the typed name under DriverName and starts the
		// Loading level.
		Host.Tap("Btn_Edit");
		Assert.Equal("Speedy", PlayerPrefs.GetString(MyEnum.DriverName));
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Wait(2.5f);
		Assert.Equal("Game", Application.loadedLevelName);
		// The saved name reaches the PlayerName label once the Game level is up.
		Assert.Equal("Speedy", Play.Get<GUIText>("PlayerName").text);
	}

	[Fact]
	public void NameRules()
	{
		Play.Menu();
		Assert.Equal("Player", PlayerPrefs.GetString(MyEnum.DriverName));
		Host.Tap("Btn_Play");
		Host.Wait(2.5f);
		Host.Tap("Btn_Start_Cs");
		Host.Wait(1);
		Host.Tap("Btn_Edit");
		// Opening the editor clears NAME_T; finishing with nothing typed puts the default Player
		// back.
		Assert.Equal("", Play.Get<GUIText>("NAME_T").text);
		Host.Done();
		Assert.Equal("Player", Play.Get<GUIText>("NAME_T").text);
		Host.Tap("Btn_Edit");
		Host.Type("Abcdefghijklm");
		// The 13 typed letters are cut to the first 10.
		Assert.Equal("Abcdefghij", Play.Get<GUIText>("NAME_T").text);
	}

	[Fact]
	public void TheNameEditedFromCarSelectIsSavedAndTheHiddenOkStartsNothing()
	{
		Play.Menu();
		Host.Tap("Btn_Play");
		Host.Wait(2.5f);
		// Btn_BlankLable opens the same name page from car select, so saving stores Bob but closes
		// the page without loading anything.
		Host.Tap("Btn_BlankLable");
		Host.Wait(1);
		Host.Tap("Btn_Edit");
		Host.Type("Bob");
		Host.Tap("Btn_Edit");
		Assert.Equal("Bob", PlayerPrefs.GetString(MyEnum.DriverName));
		Assert.False(MenuNew.myScript.Is_NamePlatePage);
		Host.Wait(1);
		// A further tap on Btn_Edit after the page has closed must leave the level at MenuScene.
		Host.Tap("Btn_Edit");
		Host.Wait(1);
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void LaterCancelsTheEditorOrStartsTheGameAsPlayer()
	{
		Play.Menu();
		Host.Tap("Btn_Play");
		Host.Wait(2.5f);
		Host.Tap("Btn_BlankLable");
		Host.Wait(1);
		Assert.True(MenuNew.myScript.Is_NamePlatePage);
		Host.Tap("Btn_Edit");
		Host.Type("Bob");
		// Later discards the typed Bob: NAME_T goes back to Player and the page closes on
		// MenuScene.
		Host.Tap("Btn_Later");
		Host.Wait(1);
		Assert.False(MenuNew.myScript.Is_NamePlatePage);
		Assert.Equal("Player", Play.Get<GUIText>("NAME_T").text);
		Assert.Equal("MenuScene", Application.loadedLevelName);

		Host.Tap("Btn_Start_Cs");
		Host.Wait(1);
		// When the page was reached through Start, Later loads the game instead, keeping Player as
		// the saved name.
		Host.Tap("Btn_Later");
		Host.Wait(2.5f);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal("Player", PlayerPrefs.GetString(MyEnum.DriverName));
	}

	[Fact]
	public void AnUnlockedEmblemIsChosenAndALockedOneIgnored()
	{
		Host.Boot(1);
		// The emblem unlock count is set after boot but before the six-second wait that reaches
		// the menu.
		PlayerPrefs.SetInt(MyEnum.UnLckdEmblumes, 2);
		Host.Wait(6);
		Host.Tap("Btn_Play");
		Host.Wait(2.5f);
		Host.Tap("Btn_Emblume");
		Host.Wait(1);
		// Icon 2 is dimmed to alpha 0.2, and tapping it leaves EmblumNo at 0 while icon 1 is
		// taken.
		Assert.Equal(0.2f, Play.Get<GUITexture>("EmblumIcon_2").color.a);
		Host.Tap("EmblumIcon_2");
		Assert.Equal(0, PlayerPrefs.GetInt(MyEnum.EmblumNo));
		Assert.Equal("Emblume_0", Play.Get<GUITexture>("EmblumPlate").texture.name);
		Host.Tap("EmblumIcon_1");
		Assert.Equal(1, PlayerPrefs.GetInt(MyEnum.EmblumNo));
		Assert.Equal("Emblume_1", Play.Get<GUITexture>("EmblumPlate").texture.name);
		Host.Tap("Btn_Ok_Emblume");
		Host.Wait(1);
		Assert.Equal(0, Play.Get<GUITexture>("Panel_Emblume").color.a);
		Engine.Load("Game");
		Engine.Frame();
		// The choice carries into the Game level, where the Emblem texture is expected as
		// Emblem_1.
		Assert.Equal("Emblem_1", Play.Get<GUITexture>("Emblem").texture.name);
	}

	[Fact]
	public void FreeViewOpensOnA3DCarAndTheDragTurnsTheCamera()
	{
		Play.Menu();
		Host.Tap("Btn_Play");
		Host.Wait(2.5f);
		Host.Tap("MyCar_1");
		Host.Wait(1);
		TBDragOrbit orbit = Play.Get<TBDragOrbit>("MainCamera");
		// The MainCamera orbit script is enabled only while a 3D car is in free view; a 400-pixel
		// horizontal swipe must change its yaw.
		Assert.True(orbit.enabled);
		float before = orbit.transform.eulerAngles.y;
		Host.Swipe(300, 400, 700, 400);
		Assert.NotEqual(before, orbit.transform.eulerAngles.y);
		Host.Tap("Btn_BackToCs");
		Host.Wait(1);
		Assert.False(orbit.enabled);
		// Leaving free view disables the orbit and puts Start back at x 0.795, and tapping the car
		// again re-enables it.
		Assert.Equal(0.795f, Play.Get<GUITexture>("Btn_Start_Cs").transform.position.x);
		Host.Tap("MyCar_1");
		Host.Wait(1);
		Assert.True(orbit.enabled);
	}

	[Fact]
	public void SoundButtonFlipsTheSetting()
	{
		Play.Menu();
		Host.Tap("Btn_Set");
		Host.Wait(1.5f);
		Host.Tap("Btn_Sound_Set");
		Assert.Equal("false", PlayerPrefs.GetString("GAMESOUND"));
		Assert.Equal("Sound_Off", Play.Get<GUITexture>("Btn_Sound_Set").texture.name);
		// Off is saved as the string false, shows the Sound_Off texture and mutes AudioListener; a
		// second tap restores true and volume 1.
		Assert.Equal(0, AudioListener.volume);
		Host.Tap("Btn_Sound_Set");
		Assert.Equal("true", PlayerPrefs.GetString("GAMESOUND"));
		Assert.Equal(1, AudioListener.volume);
		PlayerPrefs.SetString("GAMESOUND", "false");
		Engine.Load("Loading");
		Engine.Frame();
		// Reloading the Loading level turns a stored false back to true.
		Assert.Equal("true", PlayerPrefs.GetString("GAMESOUND"));
	}

	[Fact]
	public void StoreAnswersUnpaidAndOnlyAPurchaseUnlocks()
	{
		Play.Menu();
		Host.Tap("Btn_Store");
		Host.Wait(2);
		Host.Tap("Btn_Buy1_Str");
		Host.Tap("Btn_Buy2_Str");
		// Play.Logged matches a substring; tapped buy buttons only log an unpaid request and
		// change neither the button nor the stored keys.
		Assert.True(Play.Logged("purchaseProduct com.integer.furiouscardrivestunts.noads: unpaid"));
		Assert.True(Play.Find("Btn_Buy1_Str").activeSelf);
		Assert.Equal("", PlayerPrefs.GetString(gameEnums.NoAds));
		Assert.Equal(0, PlayerPrefs.GetInt(MyEnum.UnLckCars));

		// The success callback for the car product hides its buy button and sets the car unlock
		// count to 4, and the other product sets NoAds to true.
		GoogleIABManager.purchaseSucceeded("com.integer.furiouscardrivestunts.unlockallcars");
		Assert.False(Play.Find("Btn_Buy2_Str").activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt(MyEnum.UnLckCars));
		GoogleIABManager.purchaseSucceeded("com.integer.furiouscardrivestunts.noads");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnums.NoAds));

		Engine.Load("MenuScene");
		Engine.Frame();
		// After a reload of MenuScene both buy buttons start hidden, read from the saved keys.
		Assert.False(Play.Find("Btn_Buy1_Str").activeSelf);
		Assert.False(Play.Find("Btn_Buy2_Str").activeSelf);
	}

	[Fact]
	public void MoreGamesAsksTheAdsServiceUnlessItsViewShows()
	{
		Play.Menu();
		Host.Tap("Btn_Mg");
		// Assert.Single counts exact matches, so the second tap, made while ismoreGamesShowing is
		// true, must add no further request.
		Assert.Single(Debug.lines.FindAll(line => line == "gameConfigs.moreGames"));
		WebViewTest.ismoreGamesShowing = true;
		Host.Tap("Btn_Mg");
		Assert.Single(Debug.lines.FindAll(line => line == "gameConfigs.moreGames"));
	}

	[Fact]
	public void PromoCodeAsksThePhonesJavaSide()
	{
		Play.Menu();
		// Reaching the menu logs the run-actions call for the menu page.
		Assert.True(Play.Logged("gameConfigs.runActions MENU_page"));
		Host.Tap("Btn_Set");
		Host.Wait(1.5f);
		Host.Tap("PromoCode");
		// The PromoCode tap is expected to log a static call on the Java activity class carrying
		// the prompt and the code.
		Assert.True(Play.Logged("AndroidJavaClass com.example.passmsg.MainActivity.showPromoCode(Enter Promo code to Unlock All Cars, PROMO2015)"));
	}
}
