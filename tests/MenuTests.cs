/*
 * Drives the main menu and how-to-play scenes and checks which scenes load, which sounds play and
 * which objects exist. Each test first calls Start with a scene index. It then passes click, wait
 * and show commands to Run and asserts on the text Run returns, which names scenes, sounds, images
 * and labels.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : PlayTest
{
	[Fact]
	public void MainMenuButtonsOpenTheirScenesAndTheMusicPlaysOnce()
	{
		Start(0);
		Assert.Contains("play.google.com", Run("click UIManager.MoreGame"));
		Assert.Contains("play.google.com", Run("click UIManager.Website"));
		Assert.Contains("playing click", Run("click UIManager.ButtonClickSound", "show"));
		// The click sound is gone 1.1 seconds later, so it plays once rather than looping.
		Assert.DoesNotContain("playing click", Run("wait 1.1", "show"));
		Assert.Contains("scene 1", Run("click UIManager.PlayNow"));
		Assert.Contains("scene 0", Run("click UISelectCar.btnBack"));
		Assert.Contains("scene 11", Run("click UIManager.HowToPlay"));
		// Scene 0 has been loaded again after visiting the car screen, yet exactly one bgSound
		// object may exist, so reloading the menu must not duplicate the music.
		GameObject[] music = Array.FindAll(Engine.Objects, go => go.name == "bgSound");
		Assert.Single(music);
		Assert.True(music[0].GetComponent<AudioSource>().loop);
		Assert.Contains("bgSound: playing menu music", Run("show"));
	}

	[Fact]
	public void SoundButtonSilencesAndRestoresAllAudio()
	{
		Start(0);
		string shown = Run("click Volume.ChangeVolume", "show");
		Assert.Contains("Volume: image sound off", shown);
		Assert.DoesNotContain("playing", shown);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("Volume: image sound on", Run("click Volume.ChangeVolume", "show"));
		Assert.Equal(1f, AudioListener.volume);
		Run("click Volume.ChangeVolume", "click UIManager.PlayNow", "click UISelectCar.btnBack");
		Assert.Contains("Volume: image sound off", Run("show"));
		Assert.Contains("bgSound: playing menu music", Run("click Volume.ChangeVolume", "show"));
	}

	[Fact]
	public void MenuCameraFliesAlongItsWaypointsAndLoops()
	{
		Start(0);
		Transform camera = Find("Main Camera").transform;
		// The route repeats WaypointCam and Waypoint1 at the end, so reaching all six entries
		// proves the camera went round once and carried on.
		string[] route = { "WaypointCam", "Waypoint1", "Waypoint2", "Waypoint3", "WaypointCam", "Waypoint1" };
		int reached = 0;
		// The loop is capped at 5000 steps of 0.02 seconds, which is 100 simulated seconds, so a
		// stalled camera fails the assertion instead of hanging the test.
		for (int frame = 0; frame < 5000 && reached < route.Length; frame++)
		{
			Run("wait 0.02");
			// Only the next waypoint in the route counts, and it is reached within 10 units, so
			// the waypoints must be passed in order.
			if ((Find(route[reached]).transform.position - camera.position).magnitude < 10)
				reached++;
		}
		Assert.Equal(route.Length, reached);
	}

	[Fact]
	public void HowToPlayStepsInOrderThenReturnsToTheMenu()
	{
		Start(11);
		string shown = Run("show");
		Assert.Contains("Instruction: Click throttle to continue", shown);
		Assert.DoesNotContain("BrakeHint", shown);
		shown = Run("click HowToPlay.Throttle", "show");
		Assert.Contains("Instruction: Click brake to continue", shown);
		Assert.Contains("BrakeHint", shown);
		Assert.Contains("Click steering to continue", Run("click HowToPlay.Brake", "click HowToPlay.Gear", "show"));
		Assert.Contains("Back to main menu after 3 second", Run("click HowToPlay.Steering", "show"));
		// The return is timed at 3 seconds: the scene is still open at 2.5 seconds and has changed
		// by 3.1 seconds.
		Assert.DoesNotContain("scene 0", Run("wait 2.5"));
		Assert.Contains("scene 0", Run("wait 0.6"));
	}
}
