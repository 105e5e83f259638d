/*
 * Covers results after a level ends: medal and score from the clock, unlocks and stored progress,
 * the complete page's buttons, and the fail scene's messages and exits. Complete loads a level
 * with its own goods and reaches the destination. Other cases set time, goods or the no-goods flag
 * by hand before loading levelfail.
 */
using UnityEngine;
using Xunit;

public class ResultTests
{
	/// <summary>Level N, loaded with its goods as the menu loads it, reached its destination with CLOCK seconds left.</summary>
	static Game Complete(int level, float clock)
	{
		// Game sets level 1's goods, so the next two lines redo them for level N. maxgoods is
		// zero-based, hence level - 1.
		Game game = new Game("LEVEL" + level, clock: clock);
		selectlevel.kkcurrentlevel = level;
		selectlevel.goodscount = selectlevel.maxgoods[level - 1];
		return game.Do("hit truck1 Destination", "wait 0.5");
	}

	[Theory]
	[InlineData(29, "Gold", 500)]
	[InlineData(30, "Silver", 200)]
	[InlineData(120, "Silver", 200)]
	[InlineData(121, "Bronze", 100)]
	public void MedalAndScoresFollowTheSecondsLeft(float clock, string medal, int score)
	{
		Game game = Complete(1, clock);
		Assert.Equal(medal, Game.Obj("LevelComplete").GetComponent<Levelcomplete>().medalname);
		Assert.Equal(score * 2 + 300, PlayerPrefs.GetInt(gameEnum.Score));
		// look prints the screen text, where the score appears space-padded inside quotes.
		Assert.Contains("\"                  " + score + "\"", game.Do("look").Printed);
	}

	[Fact]
	public void FinishingLevelTwoUnlocksLevelThreeAndTruckTwoOnly()
	{
		// Level 2 with 60 seconds is in the Silver range, so the leaderboard gets 200 × 2 + 300 =
		// 700. Level 3 and truck2 are unlocked, and truck2 becomes the selected truck.
		Game game = Complete(2, 60);
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck2UnLocked));
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.Truck3UnLocked));
		Assert.Equal("truck2", selectedBikeData.selectedbike);
		Assert.Contains("unlocks ACHIEVEMENT_ID_1", game.Printed);
		Assert.DoesNotContain("unlocks ACHIEVEMENT_ID_2", game.Printed);
		Assert.Contains("[Play Games score 700 to LEADERBOARD_ID_1]", game.Printed);
		// The path goes home, to play, to level 3, then through the truck pages: truck2 is free,
		// and the next page shows the lock and the buy-all button.
		game.Do("tap Btn_Home", "wait 5", "tap Btn_Play", "wait 2", "tap LevelSel3", "wait 1", "tap Btn_NextTs", "wait 0.5");
		Assert.True(Game.Obj("Truck2").activeSelf);
		Assert.False(Game.Obj("TruckLock").activeSelf);
		game.Do("tap Btn_NextTs", "wait 0.5");
		Assert.True(Game.Obj("TruckLock").activeSelf);
		Assert.True(Game.Obj("Btn_Buy_UnLckAllLevels").activeSelf);
	}

	[Fact]
	public void NextLoadsTheFollowingLevelAndAfterLevelTenTheWinScene()
	{
		// Next from level 3 loads LEVEL4 with index 3's goods and time.
		Game game = Complete(3, 60).Do("tap Btn_Next", "wait 0.1");
		Assert.Equal("LEVEL4", game.Scene);
		Assert.Equal(4, selectlevel.kkcurrentlevel);
		Assert.Equal(selectlevel.maxgoods[3], selectlevel.goodscount);
		Assert.Equal(selectlevel.kkmaxtimearr[3], selectlevel.kkmaxtime);
		game = Complete(10, 60);
		Assert.Contains("unlocks ACHIEVEMENT_ID_5", game.Printed);
		game.Do("tap Btn_Next", "wait 0.1");
		Assert.Equal("GameWin", game.Scene);
		// Play from GameWin goes through Loading to MenuScene. showedtimes is 1 because Game reset
		// it to 0.
		game.Do("tap Btn_Play", "wait 0.1");
		Assert.Contains("[scene] Loading loaded", game.Printed);
		Assert.Equal("MenuScene", game.Scene);
		Assert.DoesNotContain("[error]", game.Printed);
		Assert.Equal(1, GUI_MenuScript.showedtimes);
	}

	[Fact]
	public void CompletePageButtons()
	{
		Game game = Complete(5, 60).Do("tap Btn_Fb", "tap Btn_Achv", "tap Btn_Achv", "tap Btn_Lb", "tap Btn_Mg", "key escape");
		Assert.Contains("[Facebook login]", game.Printed);
		Assert.Contains("shows the achievements", game.Printed);
		Assert.Contains("shows leaderboard LEADERBOARD_ID_1", game.Printed);
		Assert.Contains("more games view shows", game.Printed);
		game.Do("tap Btn_Replay", "wait 0.1");
		Assert.Equal("LEVEL5", game.Scene);
		Assert.Equal(selectlevel.maxgoods[4], selectlevel.goodscount);
		Complete(5, 60).Do("tap Btn_Home", "wait 0.1");
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void FailSceneNamesTheCauseTimeUpFirstThenNoGoodsElseFailed()
	{
		// All three causes are set at once: no time left, no goods, and the no-goods flag. Time-up
		// shows first.
		Game game = new Game("GameWin");
		newsmoothfollow.kktotalTime = 0;
		selectlevel.goodscount = 0;
		JControlledCar.finshpointnogoods = true;
		game.Load("levelfail").Do("wait 1");
		Assert.True(Game.OnScreen("timeup"));
		// With time 10 the no-goods message shows. The third load follows no change here and shows
		// the plain failed message.
		newsmoothfollow.kktotalTime = 10;
		game.Load("levelfail").Do("wait 1");
		Assert.True(Game.OnScreen("nogoods"));
		game.Load("levelfail").Do("wait 1");
		Assert.True(Game.OnScreen("levelfailed"));
	}

	[Fact]
	public void FailSceneRetriesTheLevelOrGoesHome()
	{
		Game game = new Game("LEVEL2").Do("tap startBtn");
		selectlevel.kkcurrentlevel = 2;
		// One good at level 2's destination ends in the fail scene with the plain message.
		selectlevel.goodscount = 1;
		game.Do("hit truck1 Destination", "wait 2");
		Assert.Equal("levelfail", game.Scene);
		Assert.True(Game.OnScreen("levelfailed"));
		game.Do("tap replay", "wait 0.1");
		Assert.Equal("LEVEL2", game.Scene);
		// Replay loads LEVEL2 with its full goods again.
		Assert.Equal(selectlevel.maxgoods[1], selectlevel.goodscount);
		game.Load("levelfail").Do("wait 1", "tap home", "wait 0.1");
		Assert.Equal("MenuScene", game.Scene);
	}
}
