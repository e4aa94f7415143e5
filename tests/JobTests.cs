using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test for each thing the scripts do, from the splash to the run reset.
/// </summary>
public class JobTests : Play {
	[Fact]
	public void SplashLoadsMainMenuAfterThreeSeconds ()
	{
		GameLoop.Load ("Splash");
		// Run(2.9f) plays 87 frames of 1/30 s. Run(0.1f) then plays 3 more, reaching 3 s. The
		// timer check's 0.0001 margin lets a three-second wait fire on the 90th frame despite
		// float sums, and the load happens in that same frame.
		GameLoop.Run (2.9f);
		Assert.Equal ("Splash", GameLoop.Scene);
		GameLoop.Run (0.1f);
		Assert.Equal ("MainMenu", GameLoop.Scene);
	}

	[Fact]
	public void MainMenuHidesBannerOpensStorePagesAndPlays ()
	{
		adstest.Instance.ShowBanner ();
		Open ("MainMenu");
		Assert.Null (HZBannerAd.Position);
		Assert.Contains ("store/apps/details?id=", Written (Script<MainMenu> ().RateUS));
		Assert.Contains ("store/apps/developer?id=", Written (Script<MainMenu> ().MoreApps));
		Time.timeScale = 0;
		// Going through Call performs the requested load. VehicleSelection is built with no
		// scripts, so only the scene name changes.
		GameLoop.Call (Script<MainMenu> ().Play);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("VehicleSelection", GameLoop.Scene);
	}

	[Fact]
	public void SteeringModesSetTheTwoFlags ()
	{
		Open ("MainMenu");
		var menu = Script<MainMenu> ();
		menu.TiltControl ();
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering && !RCC_Settings.Instance.useSteeringWheelForSteering);
		menu.SteeringControl ();
		Assert.True (!RCC_Settings.Instance.useAccelerometerForSteering && RCC_Settings.Instance.useSteeringWheelForSteering);
		menu.ButtonControl ();
		Assert.False (RCC_Settings.Instance.useAccelerometerForSteering || RCC_Settings.Instance.useSteeringWheelForSteering);
	}

	[Fact]
	public void LevelSelectionOpensUnlockedLevelsAndHandsTheChosenOneOn ()
	{
		// Three unlocked levels should leave the first three locks hidden and their buttons
		// enabled, and lock the fourth.
		PlayerPrefs.SetInt ("UnlockedLevels", 3);
		PlayerPrefs.SetInt ("TotalEarning", 300);
		Open ("LevelSelection");
		var selection = Script<LevelSelection> ();
		Assert.Equal (" $ 300", selection.totalEarningTxt.text);
		Assert.Equal (new[] { false, false, false, true }, selection.Locks.Take (4).Select (l => l.activeSelf));
		Assert.Equal (new[] { true, true, true, false }, selection.LevelButtons.Take (4).Select (b => b.GetComponent<Button> ().enabled));
		// LevelFun is called directly, so GamePlay stays requested rather than loaded and the
		// selection objects stay alive for the next checks.
		selection.LevelFun (5);
		Assert.True (selection.loadingIMG.activeSelf);
		Assert.Equal (5, PlayerPrefs.GetInt (StaticVariables.LevelPrefs));
		Assert.Equal ("GamePlay", GameLoop.Requested);
		selection.backbtnfun ();
		Assert.Equal ("VehicleSelection", GameLoop.Requested);
	}

	[Fact]
	public void LevelButtonsLoadTheirLevelAndHideTheLoadingPanelLater ()
	{
		adstest.Instance.ShowBanner ();
		GameLoop.Load ("LevelSelection");
		// With the script disabled, its Start and Update are skipped; Frame still wakes it, since
		// Wake sends Awake whether or not the script is enabled.
		Script<LevelSelection> ().enabled = false;
		Time.timeScale = 0;
		GameLoop.Frame (0);
		Assert.Equal (1, Time.timeScale);
		Assert.Null (HZBannerAd.Position);
		var buttons = Script<levels> ();
		buttons.level10 ();
		Assert.Equal (("Level10", 10), (GameLoop.Requested, levels.levelno));
		buttons.level1 ();
		Assert.Equal (("Level1", 1), (GameLoop.Requested, levels.levelno));
		Assert.True (buttons.loadingg.activeSelf);
		// Clearing the request keeps Run from loading Level1, which would clear the objects before
		// the loading panel's hide fires within the 90 frames.
		GameLoop.Requested = null;
		GameLoop.Run (3);
		Assert.False (buttons.loadingg.activeSelf);
	}

	[Fact]
	public void LevelStartPicksTheBusTheLevelAndItsTime ()
	{
		PlayerPrefs.SetInt ("v", 1);
		PlayerPrefs.SetInt ("TotalEarning", 70);
		// Expected target time for each value of the level pref from 0 to 10; GamePlay has 11
		// Levels objects to match.
		float[] times = { 80, 120, 90, 90, 120, 120, 120, 180, 180, 180, 180 };
		for (int level = 0; level < times.Length; level++) {
			PlayerPrefs.SetInt (StaticVariables.LevelPrefs, level);
			Open ("GamePlay");
			Assert.Equal (times [level], GamePlay.targetTime);
		}
		var play = Script<GamePlay> ();
		// With v = 1, only the second of the three buses should be active. After the loop, level
		// 10 is the one whose object is shown.
		Assert.Equal (new[] { false, true, false }, play.vehicles.Select (v => v.activeSelf));
		Assert.Same (play.vehicles [1], play.Vehicle);
		Assert.Equal (new[] { 10 }, Enumerable.Range (0, 11).Where (i => play.Levels [i].activeSelf));
		Assert.Equal ("70", play.TotalEarnig.text);
		Assert.NotNull (HZBannerAd.Position);
	}

	[Fact]
	public void CountdownRunsOnlyWithBothPanelsHiddenAndFailsAtZero ()
	{
		Open ("Level1");
		var play = Script<GamePlay> ();
		// Before Ok, the objective screen is up: time is expected to stay stopped and the controls
		// hidden.
		GameLoop.Run (1);
		Assert.Equal ((0f, false), (Time.timeScale, play.Controls.activeSelf));
		play.Ok ();
		GamePlay.targetTime = 125.7f;
		// A zero-length frame refreshes the text without counting down: 125.7 s shows as 02:05,
		// and after one second of frames 124.7 s shows as 02:04.
		GameLoop.Frame (0);
		Assert.Equal ("02:05", play.TimeText.text);
		GameLoop.Run (1);
		Assert.Equal ("02:04", play.TimeText.text);
		Assert.True (play.Controls.activeSelf);
		// The countdown is expected to hold while the pause menu is shown.
		play.pauseMenu.SetActive (true);
		GameLoop.Run (2);
		Assert.Equal ("02:04", play.TimeText.text);
		play.pauseMenu.SetActive (false);
		GamePlay.targetTime = 0.5f;
		GameLoop.Run (2);
		Assert.Equal ("00:00", play.TimeText.text);
		AssertFailureKeys ();
	}

	[Fact]
	public void PauseAndMenuButtons ()
	{
		PlayerPrefs.SetInt ("v", 2);
		Open ("Level3");
		var play = Script<GamePlay> ();
		play.map1.SetActive (true);
		play.pauseFunction ();
		Assert.True (play.pauseMenu.activeSelf && !play.map1.activeSelf);
		// The check ignores the first ad recorded and expects exactly one interstitial after it,
		// from the pause.
		Assert.Equal (new[] { "interstitial" }, HeyzapAds.Shown.Skip (1));
		Time.timeScale = 0;
		play.resumeFunction ();
		Assert.True (Time.timeScale == 1 && !play.pauseMenu.activeSelf);
		play.pauseMenu.SetActive (true);
		play.Resume ();
		Assert.Equal (new[] { false, false, true }, play.maps.Select (m => m.activeSelf));
		Assert.False (play.pauseMenu.activeSelf);
		play.setting ();
		play.Ok ();
		play.letsGo ();
		Assert.True (play.controlspanal.activeSelf && !play.ObjectiveScreen.activeSelf);
		Assert.True (!play.letsGopanal.activeSelf && play.pick.activeSelf);
		GameLoop.Call (play.RestartFunction);
		Assert.Equal ("Level3", GameLoop.Scene);
		Assert.NotSame (play, Script<GamePlay> ());
		GameLoop.Call (Script<GamePlay> ().nextFunction);
		Assert.Equal ("LevelSelection", GameLoop.Scene);
		// Three interstitials: one from the pause, one from the restart and one from the
		// next-level button.
		Assert.Equal (3, HeyzapAds.Shown.Count (ad => ad == "interstitial"));
		Open ("Level3");
		GameLoop.Call (Script<GamePlay> ().MenuMenu);
		Assert.Equal ("MainMenu", GameLoop.Scene);
	}

	[Fact]
	public void FuelRefillCostsFiftyIsRefusedAtFiftyAndRefusingFails ()
	{
		PlayerPrefs.SetInt ("TotalEarning", 120);
		Open ("Level1");
		var play = Script<GamePlay> ();
		play.pauseMenu.SetActive (true);
		GamePlay.targetTime = 3;
		play.FuelYesButton ();
		// With 120 earned, a refill is expected to cost 50 (leaving 70), set the time to 80 and
		// close the pause menu.
		Assert.Equal ((70, 80f), (PlayerPrefs.GetInt ("TotalEarning"), GamePlay.targetTime));
		Assert.False (play.pauseMenu.activeSelf);
		PlayerPrefs.SetInt ("TotalEarning", 50);
		play.pauseMenu.SetActive (true);
		GamePlay.targetTime = 3;
		play.FuelYesButton ();
		// At exactly 50 the refill is refused: earnings, time and the open pause menu are
		// unchanged.
		Assert.Equal ((50, 3f), (PlayerPrefs.GetInt ("TotalEarning"), GamePlay.targetTime));
		Assert.True (play.pauseMenu.activeSelf);
		play.FuelNoButton ();
		// Refusing fuel is expected to save the time left, 3, before the failure.
		Assert.Equal (3, PlayerPrefs.GetInt ("Time"));
		PlayerPrefs.SetInt ("Time", 5);
		play.OkButton ();
		AssertFailureKeys ();
	}

	[Fact]
	public void FinishSavesTheRewardAndLoadsGameOver ()
	{
		Open ("Level1");
		GamePlay.targetTime = 42.9f;
		GameLoop.Call (Script<GamePlay> ().SuccessFun);
		// Success with 42.9 s left is expected to save 42 as the time, a reward of 250 and the
		// LevelComplete state.
		Assert.Equal ((250, 42, "LevelComplete"), (PlayerPrefs.GetInt ("Earning"), PlayerPrefs.GetInt ("Time"), PlayerPrefs.GetString ("GameOver")));
		Assert.Equal ("GameOver", GameLoop.Scene);
	}

	[Fact]
	public void BusFinishTriggerEndsTheLevelAsSuccess ()
	{
		Open ("Level1");
		var finish = new GameObject ("finish") { tag = "Finish" };
		// The collider is added to the finish object so the bus sees its Finish tag; the call then
		// loads GameOver.
		GameLoop.Call (() => GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerScript> ().OnTriggerEnter (finish.AddComponent<Collider> ()));
		Assert.Equal ("Untagged", finish.tag);
		Assert.Equal ("LevelComplete", PlayerPrefs.GetString ("GameOver"));
		Assert.Equal ("GameOver", GameLoop.Scene);
	}

	[Fact]
	public void CameraButtonsStepTheCountAndSwapTheViews ()
	{
		Open ("Level1");
		var play = Script<GamePlay> ();
		StaticVariables.cameraCount = 0;
		// Two presses are expected to step the count from 0 to 1 and back to 0.
		play.CameraButton ();
		Assert.Equal (1, StaticVariables.cameraCount);
		play.CameraButton ();
		Assert.Equal (0, StaticVariables.cameraCount);
		var views = new[] { play.RccMainCam, play.DashboardCam1, play.DashboardCam2, play.DashboardCam3, play.cam_btn1, play.cam_btn2 };
		play.change_camera_1 ();
		Assert.Equal (new[] { false, true, true, true, false, true }, views.Select (o => o.activeSelf));
		play.change_camera_2 ();
		Assert.Equal (new[] { true, false, false, false, true, false }, views.Select (o => o.activeSelf));
	}

	[Fact]
	public void PassengerWalksToTheNearerDoorHoldingTheBusThenBoards ()
	{
		Open ("Level1");
		Script<GamePlay> ().Ok ();
		var passenger = Script<Passengerscript> ();
		var bus = Script<GamePlay> ().vehicles [0];
		// After the passenger starts, the bus is expected to lose its horizontal speed while
		// keeping its vertical speed of -1.
		bus.GetComponent<Rigidbody> ().velocity = new Vector3 (3, -1, 3);
		GameLoop.Run (0.5f);
		Assert.Equal (("maleWalk", 1), (passenger.GetComponent<Animation> ().playing, passenger.moveToward));
		Assert.Equal (new Vector3 (0, -1, 0), bus.GetComponent<Rigidbody> ().velocity);
		// Door2 at x = 1 is 6.4 units from the passenger at (5, 0, 5), against 7.8 for Door1 at x
		// = -1. At speed 2, walking to the nearer door takes about 3.2 s, inside the 3.5 s played.
		GameLoop.Run (3);
		Assert.True (passenger.inBus && !passenger.gameObject.activeSelf);
		Assert.Same (bus.transform, passenger.transform.parent);
	}

	[Fact]
	public void LevelTimerFailsTheLevelAtZero ()
	{
		Open ("Level1");
		Script<GamePlay> ().Ok ();
		// This zero-length frame starts the scripts before the video is fetched, so a video is
		// ready when the timer runs out.
		GameLoop.Frame (0);
		adstest.Instance.Fetch_videoAd ();
		var timer = Script<level_timer> ();
		// A single 150-second frame is expected to leave 0:50 on the timer. The next 50.1-second
		// frame passes zero and fails the level.
		GameLoop.Frame (150);
		Assert.Equal ("0:50", timer.timeText.text);
		Assert.False (timer.levelFail.activeSelf);
		GameLoop.Frame (50.1f);
		Assert.True (timer.levelFail.activeSelf && !timer.map1.activeSelf && !timer.map3.activeSelf);
		Assert.Equal ((0f, 0f), (Time.timeScale, AudioListener.volume));
		Assert.Contains ("HZVideoAd", HeyzapAds.Shown);
		// Time stays stopped, and a video ready again later is not shown again.
		adstest.Instance.Fetch_videoAd ();
		// With timeScale at 0 every frame has zero length, so the failure screen is not shown
		// again and neither is the video fetched again.
		GameLoop.Run (1);
		Assert.Equal ((0f, 1), (Time.timeScale, HeyzapAds.Shown.Count (ad => ad == "HZVideoAd")));
	}

	[Fact]
	public void LevelRewardUnlocksTheNextLevelAndPays ()
	{
		adstest.Instance.Fetch_videoAd ();
		levels.levelno = 3;
		PlayerPrefs.SetInt ("UnlockedLevels", 2);
		PlayerPrefs.SetInt ("TotalEarning", 100);
		Open ("GameOver");
		// Finishing level 3 with 2 unlocked is expected to raise the count to 4 and add 200 to the
		// earnings of 100.
		Assert.Equal ((4, 300), (PlayerPrefs.GetInt ("UnlockedLevels"), PlayerPrefs.GetInt ("TotalEarning")));
		Assert.Contains ("HZVideoAd", HeyzapAds.Shown);
		GameLoop.Load ("LevelSelection");
		GameLoop.Frame (0);
		// The Frame runs Start, so the fourth button reflects the 4 unlocked levels.
		Assert.True (Script<LevelSelection> ().LevelButtons [3].GetComponent<Button> ().enabled);
	}

	[Fact]
	public void AdsStartShowBannerInterstitialAndFetchedVideos ()
	{
		// Clearing the listener first means the NotNull check proves that opening the menu set it.
		HZIncentivizedAd.Listener = null;
		Open ("MainMenu");
		Assert.True (adstest.Instance.videoAvailable ());
		Assert.NotNull (HZIncentivizedAd.Listener);
		Assert.Equal (new[] { "interstitial" }, HeyzapAds.Shown);
		adstest.Instance.ShowBanner ();
		Assert.Equal ("top", HZBannerAd.Position);
		adstest.Instance.HideBannerAd ();
		Assert.Null (HZBannerAd.Position);
		adstest.Instance.ShowInterstitial ();
		adstest.Instance.Show_videoAD ();
		adstest.Instance.Fetch_rewardVideoAd ();
		Assert.True (adstest.Instance.rewardVideoAdAvailable ());
		adstest.Instance.ShowRewardedAd ();
		// Each fetched ad kind keeps its own flag, since static fields are separate for each
		// closed generic type, and each Show uses that kind's fetch up.
		Assert.False (adstest.Instance.videoAvailable () || adstest.Instance.rewardVideoAdAvailable ());
		Assert.Equal (new[] { "interstitial", "banner at the top", "interstitial", "HZVideoAd", "HZIncentivizedAd" }, HeyzapAds.Shown);
	}

	[Fact]
	public void RunResetPutsTheFlagsAndTimeBack ()
	{
		StaticVariables.cameraCount = 1;
		StaticVariables.winCheck = false;
		StaticVariables.GameOver = StaticVariables.onetime = StaticVariables.parentCheck = StaticVariables.trainCheck = true;
		StaticVariables.ScoreCount = 9;
		StaticVariables.Speed = 9;
		Time.timeScale = 0;
		StaticVariables.reset ();
		Assert.Equal ((0, true, false, false, false, false, 0, 0f, 1f), (StaticVariables.cameraCount, StaticVariables.winCheck, StaticVariables.GameOver, StaticVariables.onetime, StaticVariables.parentCheck, StaticVariables.trainCheck, StaticVariables.ScoreCount, StaticVariables.Speed, Time.timeScale));
	}

	internal static void AssertFailureKeys ()
	{
		// A failed level is expected to save no earning, no time and the Crash state.
		Assert.Equal ((0, 0, "Crash"), (PlayerPrefs.GetInt ("Earning"), PlayerPrefs.GetInt ("Time"), PlayerPrefs.GetString ("GameOver")));
	}
}
