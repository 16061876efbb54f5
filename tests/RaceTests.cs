/*
 * Plays race scenes and checks setup, countdown, clock, driving controls, win and loss paths,
 * cameras and the police car. Race takes an index whose Start, Map and mission entries are used,
 * plus an optional second argument that in the first test picks the car. The tests use enter
 * commands to fire contacts by tag and wait commands to advance time. They then read results
 * through Find, Text, PlayerPrefs and the show text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class RaceTests : PlayTest
{
	[Fact]
	public void RaceSetsUpTheChosenCarLevelAndClock()
	{
		Race(3, 1);
		Assert.Equal("Citroen Xsara", Player.name);
		// Positions are compared through ToString, so only the formatted digits have to agree.
		Assert.Equal(Find("Start3").transform.position.ToString(), Player.transform.position.ToString());
		Assert.NotNull(Find("Map3"));
		Assert.Null(Find("Map0"));
		Assert.Null(Find("AICar1(Clone)") ?? Find("AICar2(Clone)"));
		string shown = Run("show");
		Assert.Contains("MissionInfo: " + new Mission().mision[3], shown);
		Assert.Contains("Countdown: 3", shown);
		Assert.Contains("Clock: \n", shown);
		// The countdown only runs once both StartGame and M_Start_Count_Time are clicked. One
		// second later it reads 2 and the mission panel is gone.
		Run("click GameManager.StartGame", "click UIManager.M_Start_Count_Time", "wait 1");
		Assert.Equal("2", Text("Countdown"));
		Assert.Null(Find("MissionInfo"));
		// About three seconds after starting, the countdown object is gone and the clock shows 90.
		// One more second brings it to 89.
		Assert.Contains("Clock: 90", Run("wait 2.1", "show"));
		Assert.Null(Find("Countdown"));
		Run("wait 1");
		Assert.Equal("89", Text("Clock"));
	}

	[Fact]
	public void AIOpponentsStartBesideTheStartAndOneFinishingFirstFailsThePlayer()
	{
		Race(2);
		GameObject[] ai = Array.FindAll(Engine.Objects, go => go.GetComponent<AIEvent>() != null);
		Assert.Equal(2, ai.Length);
		Assert.Equal("(4.0, 1.0, 0.0)", ai[0].transform.position.ToString());
		Assert.Equal("(8.0, 1.0, 0.0)", ai[1].transform.position.ToString());
		string name = ai[0].name;
		// Finishline contacts alone never end the race for the AI, even when repeated. Only a
		// finishline that follows a "ready finish" contact counts, and the failure dialog then
		// shows within 2.1 seconds.
		Assert.DoesNotContain("FailedDialog", Run("enter " + name + " finishline", "enter " + name + " finishline", "wait 2.1", "show"));
		Assert.Contains("FailedDialog", Run("enter " + name + " ready finish", "enter " + name + " finishline", "wait 2.1", "show"));
	}

	[Fact]
	public void DrivingButtonsMoveTheCarAndTheDashboardFollows()
	{
		Race(0);
		CarUserControl car = Player.GetComponent<CarUserControl>();
		Run("click UIManager.Throttle", "wait 0.5");
		// Throttle has no effect before Go, so speed stays exactly 0.
		Assert.Equal(0f, car.GetCurrentSpeed());
		Go();
		Run("click UIManager.Throttle", "wait 1");
		Assert.InRange(car.GetCurrentSpeed(), 40f, 60f);
		Assert.NotEqual(0f, Find("SpeedNeedle").transform.eulerAngles.z);
		// The clock needle's z angle must equal 360 minus GetTimeCount, both rounded. For example,
		// a count of 89 puts the needle at 271 degrees.
		Assert.Equal(Math.Round(360 - Find("UIManager").GetComponent<UIManager>().GetTimeCount()), Math.Round(Find("ClockNeedle").transform.eulerAngles.z));
		Run("click UIManager.TurnRight", "wait 0.5", "click UIManager.ReturnLeftRight");
		// Half a second of right steering, then release, should leave the car turned between 20
		// and 40 degrees.
		Assert.InRange(Player.transform.eulerAngles.y, 20f, 40f);
		Run("click UIManager.UnThrottle", "click UIManager.Brake", "wait 1");
		Assert.Equal(0f, car.GetCurrentSpeed());
		float z = Player.transform.position.z;
		// Changing gear while stopped selects reverse, shown as -1, and throttle then moves the
		// car towards smaller z.
		string shown = Run("click UIManager.UnBrake", "click Gear.ChangeGear", "click UIManager.Throttle", "wait 0.5", "show");
		Assert.Contains("GearText: -1", shown);
		Assert.Contains("Gear: image gear reverse", shown);
		Assert.True(Player.transform.position.z < z);
		// After UpThrottle, the gear text is back to 1. Half a second of nitro leaves the bar near
		// half full, and the flame exists only until UnNitro.
		Run("click UIManager.UpThrottle", "click UIManager.Nitro", "wait 0.5");
		Assert.Equal("1", Text("GearText"));
		Assert.InRange(Find("NitroBar").GetComponent<Image>().fillAmount, 0.4f, 0.6f);
		Assert.NotNull(Find("NitroFlame"));
		Run("click UIManager.UnNitro");
		Assert.Null(Find("NitroFlame"));
	}

	[Fact]
	public void LapsPastTheMissionCompleteTheLevelAndPay()
	{
		Race(1);
		// Two plain finishline contacts keep the lap at 1 of 1. The "ready finish" then finishline
		// pair completes the level.
		Assert.Contains("Lap: LAP 1 / 1", Run("enter Player finishline", "enter Player finishline", "show"));
		string shown = Run("enter Player ready finish", "enter Player finishline", "show");
		Assert.Contains("Completed:", shown);
		Assert.Contains("Lap: LAP 1 / 1", shown);
		Assert.Contains("playing mission completed", shown);
		// This path pays into the lower-case money and star keys. The finish path below writes
		// Money and Level, and PlayerPrefs keys are case-sensitive, so these are separate values.
		Assert.Equal(600, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("star"));
		Assert.Contains("scene 1", Run("wait 3.1"));
	}

	[Fact]
	public void ReachingTheFinishPaysTheBonusAndUnlocksTheNextLevel()
	{
		Race(0);
		// The completion dialog appears between 1.9 and 2.1 seconds after the finish contact.
		Assert.DoesNotContain("CompleteDialog", Run("enter Player finish", "wait 1.9", "show"));
		string shown = Run("wait 0.2", "show");
		Assert.Contains("CompleteDialog", shown);
		Assert.Contains("Bonus: 500", shown);
		Assert.Contains("show interstitial", shown);
		// On completion the CCTV camera takes over and Main Camera no longer exists.
		Assert.NotNull(Find("CCTV"));
		Assert.Null(Find("Main Camera"));
		Assert.Contains("scene 1", Run("click UIManager.btnOK"));
		Assert.Equal(500, PlayerPrefs.GetInt("Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void FallingOntoTheRoadFailsWithFireAndLooseWheels()
	{
		Race(0);
		GameObject car = Player;
		// A road contact fails the level at once. The car's control components are disabled, and
		// wheels and wheel colliders lose their parent, with each wheel given a rigidbody and an
		// enabled mesh collider.
		string shown = Run("enter Player road", "show");
		Assert.Contains("Fire:", shown);
		Assert.Contains("FailedIcon:", shown);
		Assert.Contains("playing mission failed", shown);
		Assert.False(car.GetComponent<CarController>().enabled);
		Assert.False(car.GetComponent<CarUserControl>().enabled);
		GameObject wheel = Find("Wheel0");
		Assert.Null(wheel.transform.parent);
		Assert.True(wheel.GetComponent<MeshCollider>().enabled);
		Assert.NotNull(wheel.GetComponent<Rigidbody>());
		Assert.Null(Find("WheelCollider0").transform.parent);
		// Once failed, a later finish contact must still show only the failure dialog.
		shown = Run("enter Player finish", "wait 2.1", "show");
		Assert.Contains("FailedDialog", shown);
		Assert.DoesNotContain("CompleteDialog", shown);
		Assert.Contains("scene 4", Run("click UIManager.btnPlayAgain"));
		Assert.Contains("scene 1", Run("click UIManager.btnMainMenu"));
	}

	[Fact]
	public void TheClockRunningOutFailsTheLevel()
	{
		Race(7);
		Go();
		// Level 7's clock reaches 0 between 28.7 and 29.1 seconds after Go, and the failure dialog
		// follows about two seconds later.
		Assert.DoesNotContain("FailedIcon", Run("wait 28.7", "show"));
		Assert.Contains("Clock: 0", Run("wait 0.4", "show"));
		Assert.Contains("FailedDialog", Run("wait 2.1", "show"));
	}

	[Fact]
	public void PauseStopsTheClockAndAsksForABanner()
	{
		Race(0);
		Go();
		string clock = Text("Clock");
		// Pausing sets timeScale to 0, so two seconds of waiting leave the clock text unchanged.
		// Resuming restores 1 and the clock moves again.
		string shown = Run("click UIManager.Pause", "wait 2", "show");
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("show banner", shown);
		Assert.Contains("PauseButton: image resume", shown);
		Assert.Equal(clock, Text("Clock"));
		Assert.Contains("PauseButton: image pause", Run("click UIManager.Pause", "wait 2", "show"));
		Assert.Equal(1f, Time.timeScale);
		Assert.NotEqual(clock, Text("Clock"));
	}

	[Fact]
	public void CatchingTheRobberWinsTheChase()
	{
		// levelMoney is seeded so the payout can be checked: the robber win copies it into money.
		PlayerPrefs.SetInt("levelMoney", 900);
		Race(0);
		// A robber contact needs an active robber-tagged object, which exists only after the
		// level8 contact.
		Assert.Contains("no active object tagged robber", Run("enter Player robber"));
		Run("enter Player level8");
		GameObject robber = GameObject.FindWithTag("robber");
		string shown = Run("enter Player robber", "show");
		Assert.Contains("Completed:", shown);
		Assert.Contains("completed: playing radio completed", shown);
		Assert.Null(Find("Controls"));
		Assert.Equal(900, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("star"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		// The caught robber is frozen and its AI disabled. The camera rig switches from
		// CameraFollow2 to CameraFollowRobber.
		Assert.Equal(RigidbodyConstraints.FreezeAll, robber.GetComponent<Rigidbody>().constraints);
		Assert.False(robber.GetComponent<SAICSmartAICar>().enabled);
		Assert.True(Find("CameraRig").GetComponent<CameraFollowRobber>().enabled);
		Assert.False(Find("CameraRig").GetComponent<CameraFollow2>().enabled);
		// A second robber contact must not pay again.
		Run("enter Player robber");
		Assert.Equal(900, PlayerPrefs.GetInt("money"));
		// The return to scene 1 comes between 5.9 and 6.1 seconds after the catch.
		Assert.DoesNotContain("scene 1", Run("wait 5.9"));
		Assert.Contains("scene 1", Run("wait 0.2"));
	}

	[Fact]
	public void FourBombsWinTheChase()
	{
		PlayerPrefs.SetInt("levelMoney", 900);
		Race(3);
		// Three boom contacts are not enough and money stays 0. The fourth completes the level,
		// removes every boom-tagged object and pays levelMoney, but leaves level at 0, unlike the
		// robber win.
		Run("enter Player boom", "enter Player boom", "enter Player boom");
		Assert.Null(Find("Completed"));
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Run("enter Player boom");
		Assert.NotNull(Find("Completed"));
		Assert.Null(GameObject.FindWithTag("boom"));
		Assert.Equal(900, PlayerPrefs.GetInt("money"));
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		Assert.Contains("scene 1", Run("wait 6.1"));
	}

	[Fact]
	public void RaceCamerasRideRetargetAndWatchTheCar()
	{
		Race(0);
		Go();
		Transform camera = Find("Main Camera").transform;
		// The default view sits 3 units above and 8 behind the car. CameraChange parents the rig
		// to the player with a closer view 2 above and 4 behind, and a second press detaches it
		// again.
		AssertView(camera, Player.transform.position + new Vector3(0, 3, -8));
		Run("click CameraRig.CameraChange", "wait 1");
		Assert.Equal(Player.transform, Find("CameraRig").transform.parent);
		AssertView(camera, Player.transform.position + new Vector3(0, 2, -4));
		Run("click CameraRig.CameraChange", "wait 1");
		Assert.Null(Find("CameraRig").transform.parent);
		AssertView(camera, Player.transform.position + new Vector3(0, 3, -8));
		AutoCam autoCam = Find("CameraRig").GetComponent<AutoCam>();
		// AutoCam's target follows time under throttle: FocusPoint at rest, LoopFocus after 3
		// seconds with the camera 3.5 to 4 units above the car, then FlyFocus 1.5 seconds later.
		Assert.Equal("FocusPoint", autoCam.m_Target.name);
		Run("click UIManager.Throttle", "wait 3");
		Assert.Equal("LoopFocus", autoCam.m_Target.name);
		Assert.InRange(camera.position.y - Player.transform.position.y, 3.5f, 4f);
		Faces(camera, Player.transform.position);
		Run("wait 1.5");
		Assert.Equal("FlyFocus", autoCam.m_Target.name);
		Run("enter Player finish", "wait 2.1");
		Faces(Find("CCTV").transform, Player.transform.position);
	}

	[Fact]
	public void CompletingTheLapsOrbitsTheCamera()
	{
		Race(1);
		Transform rig = Find("CameraRig").transform, camera = Find("Main Camera").transform;
		Run("enter Player finishline", "enter Player ready finish", "enter Player finishline");
		// After the laps complete, both camera controllers are off and the camera orbits the car.
		// Its distance to the car stays equal to two decimals while it moves 1 to 10 units in a
		// second, still facing the car.
		Assert.False(rig.GetComponent<CameraController>().enabled);
		Assert.False(rig.GetComponent<AutoCam>().enabled);
		Vector3 centre = Player.transform.position, before = camera.position;
		Run("wait 1");
		Vector3 after = camera.position;
		Assert.Equal((before - centre).magnitude, (after - centre).magnitude, 2);
		Assert.InRange((after - before).magnitude, 1f, 10f);
		Faces(camera, centre);
	}

	static void AssertView(Transform camera, Vector3 spot)
	{
		// Precision 1 rounds to one decimal, so the camera must lie within about 0.05 of spot.
		Assert.Equal(0f, (camera.position - spot).magnitude, 1);
		Faces(camera, Player.transform.position);
	}

	static void Faces(Transform camera, Vector3 point)
	{
		Vector3 toPoint = point - camera.position;
		// The forward vector has unit length, so it is scaled by the distance before being
		// compared with the real offset; if the camera looks straight at the point, the gap is
		// zero. For a point 10 units away, an aim error of 0.005 radians gives a gap near 0.05,
		// about the most that still rounds to 0.
		Assert.Equal(0f, (camera.forward * toPoint.magnitude - toPoint).magnitude, 1);
	}

	[Fact]
	public void PoliceLightsRadioAndCrashSounds()
	{
		Race(0);
		Transform police = Find("Police").transform;
		// The red halo starts 0.5 left of the police car and sits 0.5 right 0.2 seconds later. The
		// material shows full red, then full blue, on successive 0.2-second steps.
		Assert.Equal(-0.5f, Find("HaloRed").transform.position.x - police.position.x, 1);
		Run("wait 0.2");
		Assert.Equal(0.5f, Find("HaloRed").transform.position.x - police.position.x, 1);
		Assert.Equal(1f, police.GetComponent<Renderer>().material.color.r);
		Run("wait 0.2");
		Assert.Equal(1f, police.GetComponent<Renderer>().materials[0].color.b);
		// The radio move sound is playing about 3.1 seconds in and has stopped within the next
		// second.
		Assert.Contains("Move: playing radio move", Run("wait 2.7", "show"));
		Assert.DoesNotContain("radio move", Run("wait 1", "show"));
		Assert.Contains("playing crash", Run("enter Player police", "show"));
		Assert.DoesNotContain("playing crash", Run("wait 1", "show"));
	}

	[Fact]
	public void PoliceCarChasesTheRobberOnTheNavMesh()
	{
		Race(0);
		Transform police = Find("Police").transform, robber = police.GetComponent<AIMOVE>().target;
		float before = (robber.position - police.position).magnitude;
		Run("wait 1");
		// Over one second, the police car closes 3.5 units on its target, to one decimal.
		Assert.Equal(3.5f, before - (robber.position - police.position).magnitude, 1);
	}
}
