/*
 * Covers the start scene and the newer menu: when the menu loads, with and without ads ready or
 * phone services, the full-screen promo image, and settings-driven menu actions. It also covers
 * the settings page, the store, sign-in, the more-games view and the back key, and the path
 * through level and truck choice to the loaded level. Cases that depend on unlocks, purchases or
 * settings set them after Game is made and before the first wait.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartAndMenuTests
{
	/// <summary>
	/// Five seconds on the splash brings the menu with its buttons already slid in.
	/// </summary>
	static Game Menu() => new Game().Do("wait 5");

	[Fact]
	public void StartSceneGoesToTheMenuOnceTheAdAnswers()
	{
		// With ads ready the menu loads within 1.5 seconds.
		Game game = new Game().Do("wait 1.5");
		Assert.Equal("MenuScene", game.Scene);
		Assert.Contains("admob is ready now", game.Printed);
	}

	[Fact]
	public void WithoutPhoneServicesTheMenuLoadsAfterFourSeconds()
	{
		// ForMobile false skips the phone services: still on Splash at 3.5 seconds, on the menu by
		// 4.5.
		Game game = new Game(settings: Game.Settings(("<ForMobile>true", "<ForMobile>false"))).Do("wait 3.5");
		Assert.Equal("Splash", game.Scene);
		Assert.DoesNotContain("[AdMob", game.Printed);
		game.Do("wait 1");
		Assert.Equal("MenuScene", game.Scene);
	}

	[Fact]
	public void PromoImageFillsTheScreenOpensItsLinkAndItsCloseButtonLeadsToTheMenu()
	{
		string image = Path.GetTempFileName();
		Game game = new Game(settings: Game.Settings(("<promoImage></promoImage>", "<promoImage>" + image + "</promoImage>"))).Do("wait 5");
		Assert.Equal("Splash", game.Scene);
		GUITexture promo = Engine.objects.Select(o => o.guiTexture).First(g => g && g.texture == LoadXML.promoImage);
		// The promo fills the whole 1280 by 800 screen. A tap at its centre opens its link.
		Assert.Equal(new Rect(0, 0, 1280, 800), promo.GetScreenRect());
		game.Do("tap 640 400");
		Assert.Contains("[OpenURL] " + LoadXML.imgLinkTo, game.Printed);
		// The close button is tapped at 1195,765, near the bottom-right corner. The menu follows,
		// and the only URL opened is the one from the earlier tap.
		game.Do("tap 1195 765", "wait 0.1");
		Assert.Equal("MenuScene", game.Scene);
		Assert.Equal(1, game.Count("[OpenURL]"));
	}

	[Fact]
	public void AnotherSettingsFileChangesTheActionsTheMenuRuns()
	{
		// The MENU page's actions are swapped from admob and chartboost to rate alone, so the menu
		// asks for a rating and shows no ad.
		Game game = new Game(settings: Game.Settings(("<page name=\"MENU\"><action>admob</action><action>chartboost</action></page>", "<page name=\"MENU\"><action>rate</action></page>"))).Do("wait 2.5");
		Assert.Contains("[RateMe asks", game.Printed);
		Assert.DoesNotContain("[AdMob shows", game.Printed);
	}

	[Fact]
	public void MenuButtonsSlideInAndTheSettingsPageTogglesSound()
	{
		Game game = Menu();
		Assert.True(Game.OnScreen("Btn_Play") && Game.OnScreen("Btn_Ach"));
		Assert.False(Game.OnScreen("Btn_Home_Set"));
		// Once settings slides in, the play button has left the screen.
		game.Do("tap Btn_Set", "wait 1");
		Assert.False(Game.OnScreen("Btn_Play"));
		game.Do("tap Btn_Sound_Set");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Sound_OffTex", Game.Obj("Btn_Sound_Set").guiTexture.texture.name);
		game.Do("tap Btn_Sound_Set");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("Sound_OnTex", Game.Obj("Btn_Sound_Set").guiTexture.texture.name);
		game.Do("tap Btn_Home_Set", "wait 2");
		Assert.True(Game.OnScreen("Btn_Play"));
		Assert.False(Game.OnScreen("Btn_Home_Set"));
		// The volume is forced to 0 before the menu reloads, so one tap of the settings sound
		// button brings it back to 1.
		AudioListener.volume = 0;
		game.Load("MenuScene").Do("wait 2", "tap Btn_Set", "wait 1", "tap Btn_Sound_Set");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void StorePurchaseIsAnsweredUnpaidAndTheInventoryIsAskedAgain()
	{
		// An unpaid purchase leaves NoAds false and the buy button shown, and the inventory is
		// asked a second time.
		Game game = Menu().Do("tap Btn_Store", "wait 1", "tap Btn_Buy_NoAdds");
		Assert.Contains("not paid", game.Printed);
		Assert.Equal(2, game.Count("inventory asked"));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.True(Game.Obj("Btn_Buy_NoAdds").activeSelf);
		game.Do("tap Btn_Home_Store", "wait 2");
		Assert.True(Game.OnScreen("Btn_Play"));
	}

	[Fact]
	public void OwnedPurchasesUnlockAndNoAdsStopsTheAds()
	{
		Game game = new Game();
		// Ownership is added before the first wait, so the startup inventory check finds both
		// products.
		GoogleIAB.owned.Add("com.daldalor.hilltransporter3d.noads");
		GoogleIAB.owned.Add("com.daldalor.hilltransporter3d.unlockalltrucksandlevels");
		game.Do("wait 3");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.NoAds));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck5UnLocked));
		Assert.False(Game.Obj("Btn_Buy_NoAdds").activeSelf);
		Assert.All(Enumerable.Range(1, 10), i => Assert.False(Game.Obj("Locks" + i).activeSelf));
		// The admob action still runs, but owning no-ads keeps it from showing anything.
		Assert.Contains("Run Action****************admob", game.Printed);
		Assert.DoesNotContain("[AdMob shows", game.Printed);
	}

	[Fact]
	public void LeaderboardAndAchievementsSignInFirstThenShow()
	{
		// The first tap only signs in, and the later taps show the board and achievements.
		Game game = Menu().Do("tap Btn_Lb");
		Assert.Contains("[Play Games sign-in]", game.Printed);
		Assert.True(GSConfig.isSignG);
		Assert.DoesNotContain("shows leaderboard", game.Printed);
		game.Do("tap Btn_Lb", "tap Btn_Ach");
		Assert.Contains("shows leaderboard LEADERBOARD_ID_1 AllTime", game.Printed);
		Assert.Contains("shows the achievements", game.Printed);
	}

	[Fact]
	public void MoreGamesViewIgnoresTapsUntilTheBackKeyHidesItThenBackLeaves()
	{
		// While the view is open, taps don't reach the menu. The first escape hides the view, and
		// only the second quits.
		Game game = Menu().Do("tap Btn_Mg");
		Assert.True(WebViewTest.ismoreGamesShowing);
		game.Do("tap Btn_Set", "wait 1");
		Assert.True(Game.OnScreen("Btn_Play"));
		game.Do("key escape");
		Assert.False(WebViewTest.ismoreGamesShowing);
		Assert.DoesNotContain("[Quit]", game.Printed);
		game.Do("key escape");
		Assert.Contains("[Quit]", game.Printed);
	}

	[Fact]
	public void ChosenLevelAndTruckLoadThroughLoadingWithTheLevelsGoodsAndTime()
	{
		Game game = new Game();
		// Unlocks are set before the splash runs, so the level and truck pages see them.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
		// A drag from 100,600 to 310,430 must not select level 1.
		game.Do("wait 5", "tap Btn_Play", "wait 2", "down 100 600", "move 310 430", "up");
		Assert.DoesNotContain("Selecting Level 1", game.Printed);
		game.Do("tap LevelSel3", "wait 1");
		// Level 3 is locked, so choosing it doesn't bring the next button onto the screen.
		Assert.False(Game.OnScreen("Btn_NextTs"));
		game.Do("tap LevelSel2", "wait 1", "tap Btn_NextTs", "wait 0.5", "tap Truck2", "wait 0.1");
		Assert.Contains("[scene] Loading loaded", game.Printed);
		Assert.Equal("LEVEL2", game.Scene);
		Assert.Equal(selectlevel.maxgoods[1], selectlevel.goodscount);
		Assert.Equal(selectlevel.kkmaxtimearr[1], selectlevel.kkmaxtime);
		Assert.True(Game.Obj("truck2").activeSelf);
		Assert.False(Game.Obj("truck1").activeSelf);
	}

	[Fact]
	public void LockedTruckShowsItsPopupAndCannotBeChosen()
	{
		// Locked truck2 keeps the menu loaded and shows its popup with the level 2 texture.
		Game game = Menu().Do("tap Btn_Play", "wait 2", "tap LevelSel1", "wait 1", "tap Btn_NextTs", "wait 0.5", "tap Truck2", "wait 0.1");
		Assert.Equal("MenuScene", game.Scene);
		Assert.True(Game.Obj("TruckLock").activeSelf);
		Assert.Equal("ClearLevel2", Game.Obj("TrucksPopUp").guiTexture.texture.name);
	}
}
