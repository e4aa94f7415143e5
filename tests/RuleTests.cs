using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules and branches that the scripts' work rests on.
/// </summary>
public class RuleTests : Play {
	[Fact]
	public void LevelSelectionOpensLevelOneOnANewGameAndEveryLevelAfterTheLast ()
	{
		Open ("LevelSelection");
		var selection = Script<LevelSelection> ();
		// With cleared prefs, level one's lock is hidden and its button enabled, while level two
		// stays locked.
		Assert.Equal (new[] { false, true }, selection.Locks.Take (2).Select (l => l.activeSelf));
		Assert.Equal (new[] { true, false }, selection.LevelButtons.Take (2).Select (b => b.GetComponent<Button> ().enabled));
		// Reopening the scene after setting 11 unlocked levels expects every lock hidden and every
		// button enabled, with the earning shown as " $ 5".
		PlayerPrefs.SetInt ("UnlockedLevels", 11);
		PlayerPrefs.SetInt ("TotalEarning", 5);
		Open ("LevelSelection");
		selection = Script<LevelSelection> ();
		Assert.All (selection.Locks, l => Assert.False (l.activeSelf));
		Assert.All (selection.LevelButtons, b => Assert.True (b.GetComponent<Button> ().enabled));
		Assert.Equal (" $ 5", selection.totalEarningTxt.text);
	}

	[Fact]
	public void UnknownBusOrLevelLeavesTheSceneAsPlaced ()
	{
		// Bus 5 and level 11 are the unknown values, so all vehicles stay active, no level is
		// activated and targetTime keeps 33.
		PlayerPrefs.SetInt ("v", 5);
		PlayerPrefs.SetInt (StaticVariables.LevelPrefs, 11);
		GamePlay.targetTime = 33;
		Open ("GamePlay");
		var play = Script<GamePlay> ();
		Assert.All (play.vehicles, v => Assert.True (v.activeSelf));
		Assert.Null (play.Vehicle);
		Assert.All (play.Levels, l => Assert.False (l.activeSelf));
		Assert.Equal (33, GamePlay.targetTime);
	}

	[Fact]
	public void PassengerTakesDoor2OnATieAndAWomanPlaysHerWalk ()
	{
		// Load alone plays no frame, so position and gender are set before any frame runs.
		GameLoop.Load ("Level1");
		var passenger = Script<Passengerscript> ();
		passenger.transform.position = new Vector3 (0, 0, 5);
		passenger.Gender = Passengerscript.gender.Female;
		Script<GamePlay> ().Ok ();
		GameLoop.Run (0.5f);
		Assert.Equal (("Walk", 1), (passenger.GetComponent<Animation> ().playing, passenger.moveToward));
	}

	[Fact]
	public void FinishTriggerFiresOnceAndFailContactsWriteTheFailureKeys ()
	{
		Open ("Level1");
		var bus = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerScript> ();
		var finish = new GameObject ("finish") { tag = "Finish" }.AddComponent<Collider> ();
		bus.OnTriggerEnter (finish);
		// Clearing Requested and GameOver after the first trigger lets the second trigger show
		// that it requests nothing.
		GameLoop.Requested = null;
		PlayerPrefs.SetString ("GameOver", "");
		bus.OnTriggerEnter (finish);
		Assert.Null (GameLoop.Requested);
		bus.Success ();
		Assert.Equal ("LevelComplete", PlayerPrefs.GetString ("GameOver"));
		GamePlay.targetTime = 0;
		var fail = new GameObject ("fail") { tag = "Fail" };
		// The three fail contacts are a trigger, a collision and a direct call. Each starts from a
		// restored tag and an empty GameOver key.
		foreach (var contact in new System.Action[] {
			() => bus.OnTriggerEnter (fail.AddComponent<Collider> ()),
			() => bus.OnCollisionEnter (new Collision { gameObject = fail }),
			bus.fail
		}) {
			fail.tag = "Fail";
			PlayerPrefs.SetString ("GameOver", "");
			contact ();
			JobTests.AssertFailureKeys ();
		}
	}

	[Fact]
	public void UnlockNeverLowersTheCount ()
	{
		// Level 2 with 6 already unlocked: opening GameOver must keep 6 and sets the earning to
		// 200.
		levels.levelno = 2;
		PlayerPrefs.SetInt ("UnlockedLevels", 6);
		Open ("GameOver");
		Assert.Equal ((6, 200), (PlayerPrefs.GetInt ("UnlockedLevels"), PlayerPrefs.GetInt ("TotalEarning")));
	}

	[Fact]
	public void LevelTimerIsHeldBackOnceTheGameIsOver ()
	{
		Open ("Level1");
		Script<GamePlay> ().Ok ();
		GameLoop.Frame (0);
		GamePlay.isgameOver = true;
		// After isgameOver is set, a 201-second frame must neither show levelFail nor change the
		// time scale.
		GameLoop.Frame (201);
		Assert.False (Script<level_timer> ().levelFail.activeSelf);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void VideosShowOnlyOnceFetched ()
	{
		// Before any fetch, neither show call writes anything. After one fetch, two shows record a
		// single HZVideoAd.
		Assert.Empty (Written (adstest.Instance.Show_videoAD) + Written (adstest.Instance.ShowRewardedAd));
		adstest.Instance.Fetch_videoAd ();
		adstest.Instance.Show_videoAD ();
		adstest.Instance.Show_videoAD ();
		Assert.Equal (new[] { "HZVideoAd" }, HeyzapAds.Shown);
	}
}
