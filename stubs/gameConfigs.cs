// Stand-in for the game's ad, more-games and sharing services (gameConfigs, GameConfigs2015,
// WebViewTest): each call only logs what it was asked.
using UnityEngine;

public class gameConfigs
{
	public static gameConfigs mee = new gameConfigs();
	public static string MENU_page = "MENU_page";
	public static string INGAME_page = "INGAME_page";
	public static string LEVELFAIL_page = "LEVELFAIL_page";

	public void runActions(string page) { Debug.Log("gameConfigs.runActions " + page); }
	public static void moreGames() { Debug.Log("gameConfigs.moreGames"); }
	public void shareWhatsapp(string text) { Debug.Log("gameConfigs.shareWhatsapp " + text); }
	public void shareFBMessenger(string text) { Debug.Log("gameConfigs.shareFBMessenger " + text); }
	public void shareTwitter(string text) { Debug.Log("gameConfigs.shareTwitter " + text); }
	public void hideGplusBar() { Debug.Log("gameConfigs.hideGplusBar"); }
}

public class GameConfigs2015
{
	public static void shareNew() { Debug.Log("GameConfigs2015.shareNew"); }
}

public class WebViewTest
{
	public static bool ismoreGamesShowing;
}
