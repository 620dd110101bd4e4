/*
 * Drives the game end to end: Open calls Main with empty standard input, so Main just loads the
 * level and returns. Each test then sends commands to Program.Do and checks the report or the
 * scene. All this state is static, hence no parallel runs, and PlayerPrefs values carry across
 * tests and Open calls.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static void Open(params string[] args)
	{
		Console.SetIn(new StringReader(""));
		Program.Main(args);
	}

	static Transform Find(string name)
	{
		return GameObject.Find(name).transform;
	}

	static bool Shown(string name)
	{
		return GameObject.Find(name).renderer.enabled;
	}

	[Fact]
	public void TitleShowsCreditAfterThreeSecondsAndOpensMenu()
	{
		Open();
		// At 0.02 s a frame, the credit is absent after 2.9 s and present by 3.1 s.
		Assert.DoesNotContain("(c)DorraVan", Program.Do("wait 2.9"));
		Assert.Contains("(c)DorraVan", Program.Do("wait 0.2"));
		// The title switches to Menu after 4.9 s and by 5.1 s; Do names the level current after
		// its last frame.
		Assert.StartsWith("Title", Program.Do("wait 1.8"));
		Assert.StartsWith("Menu", Program.Do("wait 0.2"));
		Open("Title");
		Assert.StartsWith("Menu", Program.Do("touch 100 100 0.02"));
	}

	[Fact]
	public void MenuStepsThroughAirplanesAndStartsTheChosenOne()
	{
		PlayerPrefs.SetInt("AirRaceAirHyouji", 0);
		Open("Menu");
		// At 850 by 480, the > button spans x 722 to 807 and y 192 to 288; the < button starts at
		// x 42.
		Program.Do("click 800 240");
		Program.Do("wait 0.02");
		Assert.True(Shown("model1"));
		Assert.False(Shown("model0"));
		// Two steps back from 1 give 0, then 2, the value START saves; START spans y 360 to 456.
		Program.Do("click 50 240");
		Program.Do("click 50 240");
		Assert.StartsWith("Game", Program.Do("click 425 400"));
		Assert.Equal(2, PlayerPrefs.GetInt("AirRaceAirHyouji"));
		Program.Do("wait 0.02");
		Assert.Equal(new[] { false, false, true }, new[] { Shown("model0"), Shown("model1"), Shown("model2") });
		Open("Menu");
		Program.Do("wait 0.02");
		Assert.True(Shown("model2"));
	}

	[Fact]
	public void AirplaneFliesOnAndTurnsOnlyOnceStarted()
	{
		Open("Game");
		Program.Do("key right 0.2");
		Assert.Equal(0, Find("airplane").forward.x, 3);
		Program.Do("click 425 240");
		Program.Do("key right 0.1");
		Assert.True(Find("airplane").forward.x > 0.3);
		Assert.True(Find("body").localRotation.z < 0);
		Vector3 from = Find("airplane").position;
		Program.Do("wait 1");
		Vector3 moved = Find("airplane").position - from, heading = Find("airplane").forward;
		Assert.Equal(heading.x * 20, moved.x, 2);
		Assert.Equal(heading.z * 20, moved.z, 2);
		Program.Do("key left 0.2");
		Assert.True(Find("airplane").forward.x < -0.3);
		Assert.True(Find("body").localRotation.z > 0);

		// With the android argument, a top-right touch turns right, and a lower-right touch leaves
		// the heading as it was.
		Open("Game", "android");
		Program.Do("click 425 240");
		Program.Do("touch 700 100 0.1");
		heading = Find("airplane").forward;
		Assert.True(heading.x > 0.3);
		Program.Do("touch 700 400 0.1");
		Assert.Equal(heading, Find("airplane").forward);
	}

	[Fact]
	public void CameraAFollowsAndItsButtonSavesB()
	{
		PlayerPrefs.SetInt("AirRaceCameraType", 1);
		Open("Game");
		Program.Do("click 425 240");
		Program.Do("key right 0.1");
		Program.Do("wait 1");
		Vector3 plane = Find("airplane").position, camera = Find("Main Camera").position;
		// With camera type 1 saved, the camera stays 11 over on x and 21 back on z from the
		// airplane.
		Assert.Equal(plane.x + 11, camera.x, 3);
		Assert.Equal(plane.z - 21, camera.z, 3);
		// This button plays SEpush, shows B and saves type 2, which is still shown after the next
		// Open.
		string report = Program.Do("click 800 120");
		Assert.Contains("sounds: SEpush", report);
		Assert.Contains("\"      B\"", Program.Do("wait 0.02"));
		Assert.Equal(2, PlayerPrefs.GetInt("AirRaceCameraType"));
		Open("Game");
		Assert.Contains("\"      B\"", Program.Do("wait 0.02"));
	}

	[Fact]
	public void PassingEveryGateClearsTheRace()
	{
		Open("Game");
		Program.Do("click 425 240");
		// Five seconds in, the first gate is passed: SEshout played, a beam copy and one arrow
		// copy exist, but no CLEAR yet.
		string report = Program.Do("wait 5");
		Assert.Contains("sounds: SEshout", report);
		Assert.Contains("beam(Clone)", report);
		Assert.DoesNotContain("CLEAR", report);
		Assert.Single(GameObject.scene, o => o.name == "arrow(Clone)");
		Program.Do("wait 1.3");
		Assert.Single(GameObject.scene, o => o.name == "pole");
		Assert.DoesNotContain(GameObject.scene, o => o.name == "beam(Clone)");
		Program.Do("key right 0.14");
		Assert.Contains("label \"CLEAR\"", Program.Do("wait 4"));
		Assert.StartsWith("Menu", Program.Do("click 425 330"));
	}

	[Fact]
	public void FlyingIntoAPylonEndsTheRace()
	{
		Open("Game");
		Assert.Contains("sounds: none", Program.Do("wait 6"));
		Assert.Equal(2, GameObject.scene.Count(o => o.name == "pole"));

		Open("Game");
		// Starting 2 s late sends the airplane into a pylon: SEout, GAME OVER, gameMode 3, one
		// explosion at its position and three debris copies.
		Program.Do("wait 2");
		Program.Do("click 425 240");
		string report = Program.Do("wait 4");
		Assert.Contains("sounds: SEout", report);
		Assert.Contains("label \"GAME OVER\"", report);
		Assert.Equal(3, GameController.gameMode);
		Vector3 at = Find("airplane").position;
		Assert.Single(GameObject.scene, o => o.name == "explosion(Clone)" && o.transform.position.Equals(at));
		Assert.Equal(3, GameObject.scene.Count(o => o.name == "debris(Clone)"));
		Quaternion spin = Find("propeller").localRotation;
		Program.Do("wait 1");
		Assert.Equal(at, Find("airplane").position);
		Assert.Equal(spin, Find("propeller").localRotation);
		// MENU spans y 288 to 384, so (425, 330) hits it.
		Assert.StartsWith("Menu", Program.Do("click 425 330"));
	}

	[Fact]
	public void AdButtonsShowHideAndRefreshTheBanner()
	{
		Open("Sample");
		StringWriter output = new StringWriter();
		// Output is redirected after Open, so it captures only what the clicks print.
		Console.SetOut(output);
		Program.Do("click 400 150");
		Assert.True(AdMobManager.instance.shown);
		Program.Do("click 400 50");
		Assert.False(AdMobManager.instance.shown);
		Program.Do("click 400 250");
		Assert.Equal(new[] { "ad: banner shown", "ad: banner hidden", "ad: banner refreshed" }, output.ToString().Split('\n').Where(l => l.StartsWith("ad:")));
	}
}
