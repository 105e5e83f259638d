/*
 * Checks the ad steps, the popup and link buttons, and the older menu, level grid, showroom and
 * control screens. Each case drives the game through Game with scripted lines, then reads what was
 * printed or how objects stand. Every new Game resets the game's statics and sends engine output
 * to its own buffer, so Printed holds only that run. Settings variants come from Game.Settings,
 * which fails the case at once if the text to replace is missing from the shipped file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsAndOlderScreensTests
{
	[Fact]
	public void AdMobWaitsOutItsTimer()
	{
		// Reaching the destination and waiting half a second lets the complete page run its ad
		// step. With the shipped settings this shows exactly one interstitial and also prints the
		// timer message.
		Game game = new Game("LEVEL1").Do("hit truck1 Destination", "wait 0.5");
		Assert.Equal(1, game.Count("[AdMob shows the interstitial]"));
		Assert.Contains("ad display timeer is low", game.Printed);
	}

	[Fact]
	public void PastItsCountAdMobGivesWayToChartboost()
	{
		// The AdMob timer and request limit are both set to zero, from 120 and 3. One interstitial
		// still shows, and Chartboost's splash screen follows it.
		Game game = new Game("LEVEL1", Game.Settings(("<AdmobTimer>120", "<AdmobTimer>0"), ("<AdmobMaxReq>3", "<AdmobMaxReq>0")))
			.Do("hit truck1 Destination", "wait 0.5");
		Assert.Equal(1, game.Count("[AdMob shows the interstitial]"));
		Assert.Contains("[Chartboost shows splash-screen]", game.Printed);
	}

	[Fact]
	public void MenuShowsChartboostOnlyAfterTwoEarlierMenus()
	{
		// The splash reaches the menu once in 2.5 seconds, and one more load makes a second menu,
		// both without Chartboost output. Game resets GUI_MenuScript.showedtimes to 0, so the
		// count starts fresh.
		Game game = new Game().Do("wait 2.5").Load("MenuScene");
		Assert.DoesNotContain("[Chartboost shows", game.Printed);
		// A third menu is the first one to show Chartboost.
		game.Load("MenuScene");
		Assert.Contains("[Chartboost shows splash-screen]", game.Printed);
	}

	[Fact]
	public void PopupImageShowsOnTheCompletePageAndOpensItsLink()
	{
		// A temp file stands as the promo image path, and its file name is later used to find the
		// popup's texture.
		string image = Path.GetTempFileName();
		Game game = new Game("LEVEL1", Game.Settings(("<popUpRequire>false", "<popUpRequire>true"), ("<imgPromoPath></imgPromoPath>", "<imgPromoPath>" + image + "</imgPromoPath>")))
			.Do("wait 0.1");
		// The popup is found by its texture name rather than through Game.Obj. It exists before
		// the level ends but stays inactive until then.
		GameObject popup = Engine.objects.First(o => o.guiTexture && o.guiTexture.texture.name == Path.GetFileName(image));
		Assert.False(popup.activeSelf);
		game.Do("hit truck1 Destination", "wait 0.5");
		Assert.True(popup.activeSelf);
		// Tapping the centre of the popup's screen rect hits it wherever it was placed.
		Vector2 middle = popup.guiTexture.GetScreenRect().center;
		game.Do("tap " + middle.x + " " + middle.y);
		Assert.Contains("[OpenURL] " + LoadXML.imgPromoLinkTo, game.Printed);
		// Leaving the complete page with next hides the popup again.
		game.Do("tap Btn_Next", "wait 0.1");
		Assert.False(popup.activeSelf);
	}

	[Fact]
	public void RateBuyProAndPromoLinksOpenOnce()
	{
		// GameWin only gives a loaded scene; the link calls are made directly. Two calls each of
		// rateUs and buyPro give exactly two openings of the store link, and two promoUs calls
		// give one. Game clears the click-once flags first.
		Game game = new Game("GameWin");
		gameConfigs.rateUs();
		gameConfigs.rateUs();
		gameConfigs.buyPro();
		gameConfigs.buyPro();
		gameConfigs.promoUs();
		gameConfigs.promoUs();
		Assert.Equal(2, game.Count("[OpenURL] market://details?id=com.daldalor.hilltransporter3d"));
		Assert.Equal(1, game.Count("[OpenURL] " + LoadXML.imgLinkTo));
	}

	[Fact]
	public void OlderMenuButtonsSlideInAndLoadTheirScenes()
	{
		// Three seconds lets the older menu's buttons slide fully in, and OnScreen checks that
		// each whole rect lies inside the screen.
		Game game = new Game("menu").Do("wait 3");
		Assert.True(Game.OnScreen("newStart") && Game.OnScreen("SettingsBtn") && Game.OnScreen("storebtn") && Game.OnScreen("lBoard"));
		// The first lBoard tap gives the sign-in and the second shows the board; escape closes the
		// more-games view.
		game.Do("tap lBoard", "tap lBoard", "tap Achivements", "tap moregames", "key escape");
		Assert.Contains("[Play Games sign-in]", game.Printed);
		Assert.Contains("shows leaderboard", game.Printed);
		Assert.Contains("shows the achievements", game.Printed);
		Assert.Contains("more games view shows", game.Printed);
		game.Do("tap SettingsBtn", "wait 0.1");
		Assert.Equal("settingsnew", game.Scene);
		// Each scene change needs a fresh Game because the earlier one has already left the menu.
		// Such a Game isn't kept, so the scene is read from Application.
		new Game("menu").Do("wait 3", "tap storebtn", "wait 0.1");
		Assert.Equal("Store", Application.loadedLevelName);
		new Game("menu").Do("wait 3", "tap newStart", "wait 0.1");
		Assert.Equal("levelselectionpage", Application.loadedLevelName);
	}

	[Fact]
	public void OlderLevelGridLoadsALevelOnceTheOneBeforeIsDone()
	{
		// With the reset unlock state, tapping level 2 stays on the grid.
		Game game = new Game("levelselectionpage").Do("tap LEVEL 2", "wait 0.1");
		Assert.Equal("levelselectionpage", game.Scene);
		// After unlocking up to 2 and reloading the grid, level 3 still stays locked while level 2
		// now loads.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		game.Load("levelselectionpage").Do("tap LEVEL 3", "wait 0.1");
		Assert.Equal("levelselectionpage", game.Scene);
		game.Do("tap LEVEL 2", "wait 0.1");
		Assert.Equal("LEVEL2", game.Scene);
	}

	[Fact]
	public void ShowroomNextMovesTheVehiclesAndHomeAndStoreLoadTheirScenes()
	{
		// Each nxt slides the Bikes row 30 left once a second has passed, so two steps end at -60.
		Game game = new Game("SelectCar").Do("wait 1", "tap nxt", "wait 1", "tap nxt", "wait 1");
		Assert.Equal(-60, Game.Obj("Bikes").transform.position.x);
		Assert.True(Game.OnScreen("home") && Game.OnScreen("storebtn"));
		game.Do("tap prev", "wait 1");
		Assert.Equal(-30, Game.Obj("Bikes").transform.position.x);
		// Quick taps with no wait between them, nxt twice then prev twice, cancel out, so the row
		// ends back at -30.
		game.Do("tap nxt", "wait 1", "tap nxt", "tap prev", "tap prev", "wait 1");
		Assert.Equal(-30, Game.Obj("Bikes").transform.position.x);
		// The row stays at -30 after SelectCar reloads, so the position outlives the scene.
		game.Load("SelectCar");
		Assert.Equal(-30, Game.Obj("Bikes").transform.position.x);
		// Two prev steps bring the row back to 0.
		game.Do("tap prev", "wait 1", "tap prev", "wait 1");
		Assert.Equal(0, Game.Obj("Bikes").transform.position.x);
		game.Do("tap storebtn", "wait 0.1");
		Assert.Equal("Store", game.Scene);
		new Game("SelectCar").Do("wait 1", "tap home", "wait 0.1");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void TouchDragTurnsTheWheelOfTheAlternativeControls()
	{
		Game game = new Game("Controls").Do("wait 0.1");
		// Exactly one draw uses the 128-square wheel rect at 384,240, whose centre is 448,304.
		Assert.Single(GUI.drawn, d => d.rect.Equals(new Rect(384, 240, 128, 128)));
		// The press starts 52 from the centre on x and the drag ends 52 from it on y, a quarter
		// turn. It is checked as -90 to one decimal place, and releasing leaves 0.1.
		game.Do("down 500 304", "move 448 356");
		Assert.Equal(-90, multi.angle, 1);
		game.Do("up");
		Assert.Equal(0.1f, multi.angle);
	}

	[Fact]
	public void AlternativeControlsSetDriveBrakeAndSteeringValues()
	{
		// down holds a button without releasing it, so its flag stays set until the next up.
		Game game = new Game("Controls").Do("down GDrivee");
		Assert.True(multitouch1.accelG);
		Assert.False(multitouch1.deAccelG);
		game.Do("up", "down Gbrake");
		Assert.True(multitouch1.deAccelG);
		game.Do("up", "wait 0.1", "down Drive");
		Assert.True(multi.isacc);
		game.Do("up", "wait 0.1", "down brake");
		Assert.True(multi.isbrak);
		Assert.False(multi.isacc);
		// A drag on the steering control from 1050,500 to 1000,550 is checked as -90 to whole
		// degrees.
		game.Do("up", "down 1050 500", "move 1000 550");
		Assert.Equal(-90, steering.angle, 0);
	}

	[Fact]
	public void FullScreenImageAndTurningVehicle()
	{
		// The Loading image's pixel inset covers the whole 1280 by 800 screen.
		new Game("Loading");
		Assert.Equal(new Rect(0, 0, 1280, 800), Game.Obj("Image").guiTexture.pixelInset);
		Game game = new Game("SelectCar");
		// After one second basecircle has turned 30 degrees about y. Rotations are compared as
		// strings so float noise in the last digits doesn't matter.
		Quaternion before = Game.Obj("basecircle").transform.rotation;
		game.Do("wait 1");
		Assert.Equal((Quaternion.Euler(0, 30, 0) * before).ToString(), Game.Obj("basecircle").transform.rotation.ToString());
	}
}
