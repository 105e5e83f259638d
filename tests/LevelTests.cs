/*
 * Plays level scenes through Game: start, driving, gears, camera, pause, the fail and complete
 * paths, obstacles and wheel meshes. Each case starts from statics reset by the Game constructor,
 * such as level 1, truck1, level 1's goods and a 90-second clock. It then drives the scene with
 * taps, key or pointer holds, hits and waits before checking objects, wheel values or printed
 * lines. Some cases change a static such as goodscount after the scene loads, to set up a cause
 * the level then reacts to.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Looks up one of truck1's wheel colliders by wheel name, such as FL or RR.
	/// </summary>
	static WheelCollider Wheel(string wheel) => Game.Obj("truck1_" + wheel).GetComponent<WheelCollider>();

	[Fact]
	public void StartButtonFreesTheTruckRunsTheClockAndFadesLevelOnesHelp()
	{
		// Before start the truck is kinematic, the clock shows the full 90 seconds given to Game,
		// and the driving buttons are hidden.
		Game game = new Game("LEVEL1").Do("wait 1");
		Assert.True(Game.Obj("truck1").rigidbody.isKinematic);
		Assert.Equal(90, newsmoothfollow.roundedRestSeconds);
		Assert.False(Game.Obj("NewPlayareabtns").activeSelf);
		// At 0.4 seconds after start the help popup is partly faded. By 1.5 seconds it has been
		// destroyed, and one second has come off the clock, leaving 89.
		game.Do("tap startBtn", "wait 0.4");
		Assert.False(Game.Obj("truck1").rigidbody.isKinematic);
		Assert.True(Game.Obj("NewPlayareabtns").activeSelf);
		Assert.True(Game.Obj("helpPop").guiTexture.color.a < 0.5f);
		game.Do("wait 1.1");
		Assert.Null(Game.Obj("helpPop"));
		Assert.Equal(89, newsmoothfollow.roundedRestSeconds);
	}

	[Fact]
	public void DriveButtonPowersOnlyTheDrivenWheelsAndTheSteeringWheelTurnsTheFront()
	{
		// Holding GDrivee gives motor torque to the rear wheels only.
		Game game = new Game("LEVEL1").Do("tap startBtn", "down GDrivee", "wait 0.2");
		Assert.True(Wheel("RL").motorTorque != 0 && Wheel("RR").motorTorque != 0);
		Assert.Equal(0, Wheel("FL").motorTorque);
		// A drag from 200,240 to 150,300 steers both front wheels by the same positive angle and
		// leaves the rear at 0.
		game.Do("up", "down 200 240", "move 150 300");
		Assert.True(Wheel("FL").steerAngle > 0);
		Assert.Equal(Wheel("FL").steerAngle, Wheel("FR").steerAngle);
		Assert.Equal(0, Wheel("RL").steerAngle);
	}

	[Fact]
	public void GearLeverSwipeDownReversesTheTorque()
	{
		// The forward torque is kept so the reversed torque can be compared with it. A negative
		// product means the two have opposite signs.
		Game game = new Game("LEVEL1").Do("tap startBtn", "keydown up", "wait 0.2");
		float forward = Wheel("RL").motorTorque;
		// A swipe down the Gear button to 1120,290 sets swipegear and the reverse texture.
		game.Do("keyup up", "down Gear", "move 1120 290", "up", "keydown up", "wait 0.2");
		Assert.True(changetexture.swipegear);
		Assert.Equal("reverseTex", Game.Obj("Gear").guiTexture.texture.name);
		Assert.True(forward * Wheel("RL").motorTorque < 0);
		JControlledCar truck = Game.Obj("truck1").GetComponent<JControlledCar>();
		// Three seconds of throttle raise the automatic box to at least gear 2. After four seconds
		// off the throttle it has shifted below that top gear.
		game.Do("wait 3");
		Assert.True(truck.CurrentGear >= 2 && truck.MotorRPM > 0);
		int top = truck.CurrentGear;
		game.Do("keyup up", "wait 4");
		Assert.True(truck.CurrentGear < top);
	}

	[Fact]
	public void KeysChangeTheDrivenWheelsTheGearboxAndTheGearAndManualDriveInputBrakes()
	{
		// key t moves the drive to the front wheels, so FL gets torque and RL gets none.
		Game game = new Game("LEVEL1").Do("tap startBtn", "key t", "keydown up", "wait 0.2");
		Assert.NotEqual(0, Wheel("FL").motorTorque);
		Assert.Equal(0, Wheel("RL").motorTorque);
		JControlledCar truck = Game.Obj("truck1").GetComponent<JControlledCar>();
		int gear = truck.CurrentGear;
		// key g switches off automatic, and two page-up presses raise the gear by two, for example
		// from 1 to 3.
		game.Do("keyup up", "key g", "key page up", "key page up");
		Assert.False(truck.automatic);
		Assert.Equal(gear + 2, truck.CurrentGear);
		// Page down lowers the gear by one. Holding up in manual then brakes every wheel and gives
		// FL no torque.
		game.Do("key page down", "keydown up", "wait 0.1");
		Assert.Equal(gear + 1, truck.CurrentGear);
		Assert.True(Wheel("FL").brakeTorque > 0 && Wheel("RR").brakeTorque > 0);
		Assert.Equal(0, Wheel("FL").motorTorque);
	}

	[Fact]
	public void CameraButtonSwitchesBetweenTheViews()
	{
		// camsymbol switches camview from 1 to 3 and back. View 3 puts the main camera higher.
		Game game = new Game("LEVEL1").Do("tap startBtn", "wait 0.1", "tap camsymbol", "wait 0.1");
		Assert.Equal(3, JControlledCar.camview);
		float above = Game.Obj("Main Camera").transform.position.y;
		game.Do("tap camsymbol", "wait 0.1");
		Assert.Equal(1, JControlledCar.camview);
		Assert.True(above > Game.Obj("Main Camera").transform.position.y);
	}

	[Fact]
	public void TheChosenTruckIsTheOneThatShowsAndDrives()
	{
		// The Game constructor sets selectedbike back to truck1, so this value is overwritten. The
		// value set after construction, followed by reloading LEVEL4, is the one the scene uses.
		selectedBikeData.selectedbike = "truck3 1";
		Game game = new Game("LEVEL4");
		selectedBikeData.selectedbike = "truck3 1";
		game.Load("LEVEL4").Do("tap startBtn", "down GDrivee", "wait 0.2");
		Assert.True(Game.Obj("truck3 1").activeSelf);
		Assert.False(Game.Obj("truck1").activeSelf);
		Assert.NotEqual(0, Game.Obj("truck3 1_RL").GetComponent<WheelCollider>().motorTorque);
		Assert.True(Game.Obj("Light").activeSelf);
	}

	[Fact]
	public void ClockRunningOutLoadsTheFailSceneWithTheTimeUpMessage()
	{
		// With a 5-second clock the level is still running 4.5 seconds after start. By 7.5 seconds
		// the fail scene shows only the time-up message.
		Game game = new Game("LEVEL1", clock: 5).Do("tap startBtn", "wait 4.5");
		Assert.Equal("LEVEL1", game.Scene);
		game.Do("wait 1", "wait 2");
		Assert.Equal("levelfail", game.Scene);
		Assert.True(Game.OnScreen("timeup"));
		Assert.False(Game.OnScreen("nogoods") || Game.OnScreen("levelfailed"));
	}

	[Fact]
	public void EnoughGoodsAtTheDestinationCompleteTheLevel()
	{
		// Game starts goodscount at level 1's full maxgoods, so reaching the destination completes
		// the level.
		Game game = new Game("LEVEL1").Do("tap startBtn", "hit truck1 Destination", "wait 0.1");
		Assert.Equal("levelcomplete", game.Scene);
	}

	[Fact]
	public void TooFewGoodsAtTheDestinationFailWithTheNoGoodsMessage()
	{
		Game game = new Game("LEVEL1").Do("tap startBtn");
		// Goods are emptied after start, so the destination sees none and fails with the no-goods
		// message.
		selectlevel.goodscount = 0;
		game.Do("hit truck1 Destination", "wait 2");
		Assert.Equal("levelfail", game.Scene);
		Assert.True(Game.OnScreen("nogoods"));
	}

	[Fact]
	public void DeadPointShowsTheFailPanelWithTimeFrozenAndReplayStartsAgain()
	{
		// The dead point shows the fail panel and sets the time scale to 0. kktotalTime stays the
		// same across a second, so the clock is frozen.
		Game game = new Game("LEVEL1").Do("tap startBtn", "hit truck1 road_DeadPoint");
		Assert.True(Game.Obj("levelfailpage").activeSelf);
		Assert.False(Game.Obj("NewPlayareabtns").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("[audio] Sound_LevalFail plays", game.Printed);
		float clock = newsmoothfollow.kktotalTime;
		game.Do("wait 1");
		Assert.Equal(clock, newsmoothfollow.kktotalTime);
		// Replay loads LEVEL1 a second time and restores a time scale of 1.
		game.Do("tap replay", "wait 0.1");
		Assert.Equal(2, game.Count("[scene] LEVEL1 loaded"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.Obj("levelfailpage").activeSelf);
	}

	[Fact]
	public void GoodsGoneFailsTheLevelAndTheFailPanelLeadsHomeOrToMoreGames()
	{
		Game game = new Game("LEVEL1").Do("tap startBtn");
		// With no goods left the fail panel opens within 0.1 seconds, even without reaching the
		// destination.
		selectlevel.goodscount = 0;
		game.Do("wait 0.1");
		Assert.True(Game.Obj("levelfailpage").activeSelf);
		game.Do("tap mgamesbtn");
		Assert.True(WebViewTest.ismoreGamesShowing);
		game.Do("key escape", "tap homebtn", "wait 0.1");
		Assert.Equal("MenuScene", game.Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTimeAndSoundAndAfterCloseTheCameraButtonWorks()
	{
		// Pause sets both the time scale and the volume to 0.
		Game game = new Game("LEVEL1").Do("tap startBtn", "tap pause");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		float clock = newsmoothfollow.kktotalTime;
		// A camsymbol tap while paused changes nothing, and the clock holds still.
		game.Do("wait 1", "tap camsymbol");
		Assert.Equal(clock, newsmoothfollow.kktotalTime);
		Assert.Equal(1, JControlledCar.camview);
		// After Btn_Close the same tap does switch to view 3.
		game.Do("tap Btn_Close", "wait 0.1", "tap camsymbol");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Game.Obj("PauseScreen").activeSelf);
		Assert.Equal(3, JControlledCar.camview);
	}

	[Fact]
	public void PausePanelSoundMoreGamesHomeAndReplay()
	{
		// Two sound taps leave the sound on, with the on texture.
		Game game = new Game("LEVEL1").Do("tap startBtn", "tap pause", "wait 0.1", "tap Btn_Sound", "tap Btn_Sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("Sound_OnTex", Game.Obj("Btn_Sound").guiTexture.texture.name);
		game.Do("tap Btn_Mg", "key escape", "tap Btn_Reply", "wait 0.1");
		Assert.Contains("more games view shows", game.Printed);
		Assert.Equal(2, game.Count("[scene] LEVEL1 loaded"));
		game.Do("tap startBtn", "tap pause", "tap Btn_Home", "wait 0.1");
		Assert.Equal("MenuScene", game.Scene);
		Assert.Equal(1, Time.timeScale);
		// The volume is forced to 0 before the reload, and one tap brings it back to 1, so the
		// toggle starts from the listener's current volume.
		AudioListener.volume = 0;
		game.Load("LEVEL1").Do("tap startBtn", "tap pause", "wait 0.1", "tap Btn_Sound");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void StoneHitterDropsItsStone()
	{
		Game game = new Game("LEVEL1").Do("tap startBtn");
		Assert.False(Game.Obj("fallingston").activeSelf);
		// The hit shows the first falling stone and removes the hitter, and fallingston1 stays
		// hidden.
		game.Do("hit truck1 stonehitter");
		Assert.True(Game.Obj("fallingston").activeSelf);
		Assert.Null(Game.Obj("stonehitter"));
		Assert.False(Game.Obj("fallingston1").activeSelf);
	}

	[Fact]
	public void WheelHangsBelowItsColliderSteersWithItAndTheDrivenWheelSpins()
	{
		Game game = new Game("LEVEL1").Do("tap startBtn");
		WheelCollider front = Wheel("FL");
		// The wheel mesh hangs exactly suspensionDistance below its collider.
		Assert.Equal(front.transform.position - new Vector3(0, front.suspensionDistance, 0), Game.Obj("truck1_wheelFL").transform.position);
		game.Do("down 200 240", "move 150 300");
		Assert.Equal(Quaternion.Euler(0, front.steerAngle, 0).ToString(), Game.Obj("truck1_wheelFL").transform.rotation.ToString());
		// Rear rotations half a second in and 0.1 seconds later differ, so that wheel spins. The
		// front keeps only the steer rotation.
		game.Do("keydown up", "wait 0.5");
		Quaternion back = Game.Obj("truck1_wheelRL").transform.rotation;
		game.Do("wait 0.1");
		Assert.NotEqual(back.ToString(), Game.Obj("truck1_wheelRL").transform.rotation.ToString());
		Assert.Equal(Quaternion.Euler(0, front.steerAngle, 0).ToString(), Game.Obj("truck1_wheelFL").transform.rotation.ToString());
	}
}
