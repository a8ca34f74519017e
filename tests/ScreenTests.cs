/*
 * Checks how GUI sizes and fonts follow the screen, and exercises the sprite-based MenuGUI level:
 * page scale animations, tints while pressing, a vertical drag flag and a countdown label. Screen
 * size and orientation are set before Engine.Load, and Engine.Frame runs one frame before the
 * asserts.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void TexturesAndFontsFitTheScreenAndTheBackgroundFillsTheView()
	{
		Host.Boot(1);
		Screen.width = 1920;
		Screen.height = 1200;
		Screen.orientation = ScreenOrientation.LandscapeRight;
		Engine.Load("Game");
		Engine.Frame();
		Assert.Equal(new Rect(0, 0, 144, 144), Play.Get<GUITexture>("Btn_Pause").pixelInset);
		Assert.Equal(new Rect(0, 0, 240, 240), Play.Get<GUITexture>("RightTurn").pixelInset);
		Assert.Equal(54, Play.Get<GUIText>("Speed_T").fontSize);
		Assert.Equal(54, Play.Get<GUIText>("Score_T").fontSize);
		Assert.Equal(new Rect(0, 0, 1920, 1200), Play.Get<GUITexture>("FullTexPng").pixelInset);
		// In landscape the unlock panel is 576 by 288 and in portrait 384 by 192; both widths are
		// 0.3 of the longer screen side, with height half the width.
		Assert.Equal(new Rect(0, 0, 576, 288), Play.Get<GUITexture>("CarUnLockGUI").pixelInset);

		Screen.width = 800;
		Screen.height = 1280;
		Screen.orientation = ScreenOrientation.Portrait;
		Engine.Load("Game");
		Engine.Frame();
		Assert.Equal(new Rect(0, 0, 384, 192), Play.Get<GUITexture>("CarUnLockGUI").pixelInset);

		Host.Boot(1);
		Engine.Load("MenuScene");
		Engine.Frame();
		Assert.Equal(new Rect(0, 0, 1280, 800), Play.Get<GUITexture>("BlackPNG").pixelInset);
		Assert.Equal(36, Play.Get<GUIText>("NAME_T").fontSize);
		Engine.Load("MenuGUI");
		Engine.Frame();
		// The last argument is the decimal precision used to compare the background scale.
		Assert.Equal(1.28f, Play.Find("BackGround").transform.localScale.x, 3);
		Assert.Equal(1.25f, Play.Find("BackGround").transform.localScale.y, 3);
	}

	static Color Tint(string name) { return Play.Get<SpriteRenderer>(name).color; }

	static float Scale(string name) { return Play.Find(name).transform.localScale.x; }

	[Fact]
	public void SpriteMenuPagesComeAndGoAndTakeTapsOnlyOnceIn()
	{
		Host.Boot(1);
		Engine.Load("MenuGUI");
		Host.Wait(2);
		Host.Tap("Btn_Play");
		Host.Wait(2);
		// A tapped Btn_Play grows to 1.5; while Btn_Set is held, Btn_Play dims to alpha 0.25 and
		// Btn_Set stays fully opaque.
		Assert.Equal(1.5f, Scale("Btn_Play"));
		Vector2 set = Host.Point("Btn_Set");
		Engine.Pointer(set.x, set.y, true);
		Engine.Frame();
		Assert.Equal(0.25f, Tint("Btn_Play").a);
		Assert.Equal(1, Tint("Btn_Set").a);
		Engine.Pointer(set.x, set.y, false);
		Engine.Frame();
		Host.Wait(1);
		Host.Tap("Btn_Home_Set");
		// A tap on home one second after opening is ignored: the button keeps scale 1 and the
		// panel still comes fully in at 1.5.
		Assert.Equal(1, Scale("Btn_Home_Set"));
		Host.Wait(1);
		Assert.Equal(1.5f, Scale("Panel_Set"));
		// Only this tap, made once the panel is in, closes it, and Btn_Set returns to scale 1.
		Host.Tap("Btn_Home_Set");
		Host.Wait(3);
		Assert.Equal(0, Scale("Panel_Set"));
		Assert.Equal(1, Scale("Btn_Set"));

		Host.Tap("Btn_Store");
		Host.Wait(2.1f);
		Assert.Equal(1.5f, Scale("Panel_Store"));
		Host.Tap("Btn_Home_Store");
		Host.Wait(3);
		Assert.Equal(0, Scale("Panel_Store"));
		Host.Tap("Btn_Play");
		Host.Wait(1);
		Assert.Equal(0, Scale("Btn_Play"));
	}

	[Fact]
	public void AVerticalDragSetsTheStoreDragOffset()
	{
		Host.Boot(1);
		Engine.Load("MenuGUI");
		Engine.Frame();
		// A drag from y 200 to 600 at the same x sets isMoving, and a tap clears it.
		Host.Swipe(640, 200, 640, 600);
		Assert.True(StoreDrag.myScript.isMoving);
		Host.Tap(640, 600);
		Assert.False(StoreDrag.myScript.isMoving);
	}

	[Fact]
	public void TimerLabelCountsDownWhereItsFieldsPlaceIt()
	{
		Host.Boot(1);
		Engine.Load("MenuGUI");
		Host.Wait(1.5f);
		// 1280 / 3.5 gives the label's square size; it reads 01:38 after 1.5 s, 01:33 after five
		// more, and stops at 00:00 after 100 more.
		Assert.Contains(new System.Collections.Generic.KeyValuePair<Rect, string>(new Rect(512, 64, 1280 / 3.5f, 1280 / 3.5f), "01:38"), GUI.labels);
		Host.Wait(5);
		Assert.Equal("01:33", GUI.labels[0].Value);
		Host.Wait(100);
		Assert.Equal("00:00", GUI.labels[0].Value);
	}
}
