using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, played as a player would.
/// </summary>
public class JobTests : Play
{
	[Fact]
	public void LoadingOpensMenuAfterSevenSeconds()
	{
		// wait 6.9 is 207 frames plus the command's own frame, about 6.93 s after Loading started,
		// so it is still short of seven seconds.
		Do("wait 6.9");
		Assert.Equal("Loading", Scene);
		// The next 0.2 s adds 7 frames, which passes seven seconds.
		Do("wait 0.2");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void PlayOpensControlPanelAndBackUndoesIt()
	{
		Do("wait 7.1", "click Menu.play");
		Assert.True(Shown("controlPanel"));
		Assert.False(Shown("buttons"));
		Assert.Contains("back press ad", Do("click Menu.back"));
		Assert.False(Shown("controlPanel"));
		Assert.True(Shown("buttons"));
	}

	[Theory]
	[InlineData("buttonControl", "Button", false, false)]
	[InlineData("tiltControl", "Tilt", true, false)]
	[InlineData("steeringControl", "Steering", false, true)]
	public void ControlChoiceSetsSteeringInGamePlay(string button, string saved, bool accelerometer, bool steeringWheel)
	{
		// RCC_Settings.Instance is static and outlives each test, so both flags are first set to
		// the opposite of the expected values; the asserts then prove that GamePlay wrote them.
		RCC_Settings.Instance.useAccelerometerForSteering = !accelerometer;
		RCC_Settings.Instance.useSteeringWheelForSteering = !steeringWheel;
		ToTruckSelection(button);
		Assert.Equal(saved, PlayerPrefs.GetString("Control"));
		Assert.Equal("Truck Selection", Scene);
		// wait 5.1 covers the five seconds between a level tap and the GamePlay load.
		Do("click TruckSelection.truck", "click LevelSelection.btnJeep", "wait 5.1");
		Assert.Equal(accelerometer, RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.Equal(steeringWheel, RCC_Settings.Instance.useSteeringWheelForSteering);
	}

	[Fact]
	public void ExitPromptByButtonOrEscapeAndYesQuits()
	{
		Do("wait 7.1", "click Menu.exited");
		Assert.True(Shown("exitPanel"));
		Assert.False(Shown("buttons"));
		Do("click Menu.no");
		Assert.False(Shown("exitPanel"));
		Assert.True(Shown("buttons"));
		// Run clears the held keys after its frame, but keysBefore still holds escape. The second
		// and third presses are therefore not new key-downs: only the first reaches GetKeyDown,
		// which gives one Pause ad.
		Assert.Single(Regex.Matches(Do("key escape", "key escape", "key escape"), "Pause ad"));
		Assert.True(Shown("exitPanel"));
		Do("click Menu.yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LinksOpenTheirPages()
	{
		string printed = Do("wait 7.1", "click Menu.more", "click Menu.rate", "click Menu.Policy");
		// Application.OpenURL prints "open URL " and the address, so the three clicks give three
		// matches.
		Assert.Equal(3, Regex.Matches(printed, "open URL http").Count);
		Assert.Contains("privacy-policy.html", printed);
		Do("click Menu.play", "click Menu.buttonControl", "click TruckSelection.truck", "click LevelSelection.btnJeep", "wait 5.1");
		Assert.Contains("open URL http", Do("click GameManger.more"));
	}

	[Fact]
	public void VehicleChoiceOpensItsPanelAndBackOrEscapeReturnsToLoading()
	{
		ToTruckSelection();
		foreach ((string vehicle, int number) in new[] { ("truck", 1), ("jeep", 2), ("van", 3) })
		{
			Do("click TruckSelection." + vehicle);
			Assert.Equal(number, TruckSelection.vahical);
			// Each panel's Animator bool has the same name as the panel.
			Assert.True(GameObject.Find(vehicle + "panel").GetComponent<Animator>().GetBool(vehicle + "panel"));
		}
		Do("click TruckSelection.back");
		Assert.Equal("Loading", Scene);
		ToTruckSelection();
		Do("key escape");
		Assert.Equal("Loading", Scene);
	}

	[Fact]
	public void LevelTapLoadsGamePlayFiveSecondsLaterAndBackReloads()
	{
		ToTruckSelection();
		Do("click TruckSelection.van", "click LevelSelection.back");
		Assert.Equal("Truck Selection", Scene);
		// Back from the level list clears the van panel's bool and stays in Truck Selection.
		Assert.False(GameObject.Find("vanpanel").GetComponent<Animator>().GetBool("vanpanel"));

		Do("click TruckSelection.jeep", "click LevelSelection.one", "wait 1.9");
		Assert.Equal(1, LevelSelection.JeepLevels);
		Assert.True(Shown("loading2"));
		Assert.False(Shown("loading"));
		Assert.Contains("show interstitial", Do("wait 0.2"));
		Assert.False(Shown("loading2"));
		Assert.True(Shown("loading"));
		// The click frame and the waits of 1.9, 0.2 and 2.7 s come to about 4.93 s, just short of
		// the load.
		Do("wait 2.7");
		Assert.Equal("Truck Selection", Scene);
		// 0.2 s more passes five seconds.
		Do("wait 0.2");
		Assert.Equal("GamePlay", Scene);
	}

	[Fact]
	public void LockedLevelOpensAfterTheLevelBeforeIsCompleted()
	{
		ToTruckSelection();
		Do("click TruckSelection.truck");
		// btnCrate is second in truckButtons, so Click looks for overlay t2; while t2 is active
		// the press is refused before the method runs, which is why loading2 stays hidden.
		Assert.Contains("t2 covers it", Do("click LevelSelection.btnCrate"));
		Assert.False(Shown("loading2"));
		Do("click LevelSelection.btnJeep", "wait 5.1", "drive lvlJeep", "wait 4.1", "drive TDrop1", "wait 3.1");
		Do("click GameManger.next", "click TruckSelection.truck");
		Assert.False(Shown("t2"));
		// t3 still covers btnShip, the third truck button.
		Assert.True(Shown("t3"));
		Do("click LevelSelection.btnCrate");
		Assert.True(Shown("loading2"));
		Assert.Equal(2, LevelSelection.TruckLevels);
	}

	[Fact]
	public void LevelStartShowsVehicleAtItsPlaceWithTheLevel()
	{
		StartLevel("jeep", "one");
		Assert.True(Shown("jeep"));
		Assert.False(Shown("truck") || Shown("van"));
		Transform player = GameObject.Find("Player").transform;
		Assert.Equal(new Vector3(643, 717.15f, 516), player.position);
		Assert.Equal(292f, player.rotation.eulerAngles.y, 3);
		Assert.Equal("Drive the jeep to the pick point, then to the drop point.", GameObject.Find("MissionText").GetComponent<Text>().text);
		Assert.Equal("sky1", RenderSettings.skybox.name);
		Assert.Equal("08:19", GameObject.Find("TimeDisplay").GetComponent<Text>().text);
		// Each object whose name starts with Jlv was given a PickPointJeep by Scenes.
		Assert.True(Shown("Jlv1"));
	}

	[Fact]
	public void TruckLoadPointShowsBaseCampThenCargoAndDropPoint()
	{
		StartLevel("truck", "btnJeep");
		// TDrop1 starts hidden and shows only after the load point is reached.
		Assert.False(Shown("TDrop1"));
		Do("drive lvlJeep");
		Assert.True(Shown("baseCampCam"));
		Assert.False(Shown("rccCam"));
		Assert.True(GameObject.Find("Player").GetComponent<Rigidbody>().isKinematic);
		Do("wait 3.8");
		Assert.True(Shown("baseCampCam"));
		Do("wait 0.3");
		Assert.False(Shown("baseCampCam"));
		Assert.True(Shown("rccCam"));
		Assert.False(GameObject.Find("Player").GetComponent<Rigidbody>().isKinematic);
		Assert.True(Shown("objJeep") && Shown("TDrop1"));
	}

	[Fact]
	public void JeepPickPointShowsDropPoint()
	{
		StartLevel("jeep", "one");
		Assert.False(Shown("Jdrop1"));
		Do("drive Jlv1");
		Assert.True(Shown("Jdrop1"));
		Do("drive Jdrop1");
		Assert.True(Shown("Loading"));
	}

	[Fact]
	public void VanPickPointWalksArmyMenOnBoard()
	{
		StartLevel("van", "van1");
		Do("drive Vlv1", "wait 2");
		GameObject man = GameObject.Find("armyman1");
		Assert.True(man.GetComponent<CharacterWaypoint>().enabled && man.GetComponent<Animation>().enabled);
		// armyman1 starts at (317, 700, 360). The waypoints are sqrt(61) ≈ 7.81 and then sqrt(8) ≈
		// 2.83 away, so at speed 2 the walk takes about 5.3 s, well within the 8.1 s of both
		// waits.
		Assert.NotEqual(new Vector3(317, 700, 360), man.transform.position);
		Assert.False(Shown("armyManOnVan"));
		Do("wait 6.1");
		Assert.Equal(GameObject.Find("waypoint2").transform.position, man.transform.position);
		Assert.True(Shown("armyManOnVan") && Shown("Vdrop1"));
		Assert.False(Shown("baseCampCamVan"));
	}

	[Fact]
	public void DropPointCompletesLevelAndUnlocksTheNext()
	{
		StartLevel("truck", "btnJeep");
		// GameObject.Find skips inactive objects, so Trigger reports the drop point as missing
		// before the load point shows it.
		Assert.Contains("TDrop1 is not there", Do("drive TDrop1"));
		Assert.False(Shown("Loading"));
		Do("drive lvlJeep", "wait 4.1", "drive TDrop1");
		Assert.True(Shown("Loading"));
		// At time scale 0.1 each frame moves deltaTime and the coroutine clock by only 1/300 s.
		Assert.Equal(0.1f, Time.timeScale);
		Do("wait 2.8");
		Assert.False(Shown("completePanel"));
		Do("wait 0.4");
		Assert.True(Shown("completePanel"));
		Assert.False(Shown("Loading"));
		Assert.Equal(1, PlayerPrefs.GetInt("t2"));
	}

	[Theory]
	[InlineData("drive water")]
	[InlineData("drive blast")]
	[InlineData("wait 500")]
	public void ClockWaterOrBlastFailsTheLevel(string end)
	{
		StartLevel("truck", "btnJeep");
		Do(end, "wait 3.1");
		Assert.True(Shown("failPanel"));
		Assert.False(Shown("completePanel") || Shown("Loading"));
	}

	[Fact]
	public void PauseAndResume()
	{
		StartLevel("truck", "btnJeep");
		Do("click GameManger.pasue");
		Assert.Equal(0.1f, Time.timeScale);
		Assert.False(Shown("ui"));
		Do("wait 3.1");
		Assert.True(Shown("pasuePanel"));
		Do("click GameManger.resume");
		Assert.False(Shown("pasuePanel"));
		Assert.True(Shown("ui"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RestartKeepsTheLevelNextAndHomeClearIt()
	{
		StartLevel("truck", "btnJeep");
		Do("click GameManger.ok");
		Assert.False(Shown("infoScreen"));
		Do("drive lvlJeep", "wait 4.1", "drive TDrop1", "wait 3.1", "click GameManger.restart", "wait 0.1");
		Assert.Equal("GamePlay", Scene);
		Assert.True(Shown("lvlJeep") && Shown("infoScreen"));
		Assert.False(Shown("completePanel") || Shown("TDrop1"));
		Do("click GameManger.next");
		Assert.Equal("Truck Selection", Scene);
		// Next after a restart returns to Truck Selection with TruckLevels back at 0.
		Assert.Equal(0, LevelSelection.TruckLevels);
		Do("click TruckSelection.truck", "click LevelSelection.btnJeep", "wait 5.1", "click GameManger.home");
		Assert.Equal("Loading", Scene);
		Assert.Equal(0, LevelSelection.TruckLevels);
	}

	[Fact]
	public void ClockCountsDownAsMinutesAndSeconds()
	{
		StartLevel("truck", "btnJeep");
		Text clock = GameObject.Find("TimeDisplay").GetComponent<Text>();
		// 08:19 is 499 s. Waits of 19, 1 and 419 s add up to 439, which leaves 60 s, shown as
		// 01:00; one more second shows 00:59.
		Assert.Equal("08:19", clock.text);
		Do("wait 19");
		Assert.Equal("08:00", clock.text);
		Do("wait 1");
		Assert.Equal("07:59", clock.text);
		Do("wait 419");
		Assert.Equal("01:00", clock.text);
		Do("wait 1");
		Assert.Equal("00:59", clock.text);
	}

	[Fact]
	public void BarrierSwitchesEverySignal()
	{
		StartLevel("truck", "btnJeep");
		Do("drive barrier");
		Assert.All(GameObject.FindGameObjectsWithTag("singal"), s => Assert.True(s.GetComponent<Animator>().GetBool("signalon")));
		Do("leave barrier");
		Assert.All(GameObject.FindGameObjectsWithTag("singal"), s => Assert.False(s.GetComponent<Animator>().GetBool("signalon")));
	}

	[Fact]
	public void TrafficWheelsTurnAboutXAtSpeed()
	{
		StartLevel("truck", "btnJeep");
		float before = GameObject.Find("frontLeft").transform.rotation.eulerAngles.x;
		// An empty command runs no action but still one frame of 1/30 s.
		Do("");
		foreach (string wheel in new[] { "frontLeft", "frontRight", "backLeft", "backRight" })
			Assert.Equal((before + 4000f / 30f) % 360f, GameObject.Find(wheel).transform.rotation.eulerAngles.x, 2);
	}

	[Fact]
	public void TempLoadingShowsForTwoSeconds()
	{
		StartLevel("truck", "btnJeep");
		Assert.True(Shown("loading1"));
		// wait 2 is 60 frames plus the command's own frame, just past two seconds.
		Do("wait 2");
		Assert.False(Shown("loading1"));
	}
}
