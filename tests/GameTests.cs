using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

// Each test starts a new run of the stand-in engine with the example's scene. The engine's state
// is static, so these tests run one at a time, in this one class.
public class GameTests
{
	/// <summary>
	/// Holds standard output for this test, so ad and engine lines are checked as substrings.
	/// </summary>
	StringWriter output = new StringWriter();

	public GameTests()
	{
		// Reset comes first because it clears the scripts that Build then adds.
		Engine.Reset();
		Program.Build();
		// Redirected after Build, so only what happens from here on is captured.
		Console.SetOut(output);
		// The title screen's log goes to standard error and is thrown away.
		Console.SetError(TextWriter.Null);
	}

	static bool Drawn(string name)
	{
		return Engine.drawn.Exists(drawn => drawn.Key == name);
	}

	/// <summary>
	/// A name that was not drawn gives an all-zero Rect.
	/// </summary>
	static Rect RectOf(string name)
	{
		return Engine.drawn.Find(drawn => drawn.Key == name).Value;
	}

	[Fact]
	public void StartSavesEachSettingAsTrueUnlessFalseRunsTimeAndAudioShowsTheBanner()
	{
		// Only the exact string False survives the start: false in lower case is saved back as
		// True, as is the unset GyroOn.
		PlayerPrefs.SetString("SoundOn", "False");
		PlayerPrefs.SetString("DualOn", "false");
		Time.timeScale = 0;
		AudioListener.pause = true;
		Program.Run("wait 1");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("True", PlayerPrefs.GetString("DualOn"));
		Assert.Equal("True", PlayerPrefs.GetString("GyroOn"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Contains("ad: banner shown", output.ToString());
	}

	[Fact]
	public void IntroGrowsEachIconThenMakesItsButtonLive()
	{
		// 0.1 seconds is 3 frames.
		Program.Run("wait 0.1");
		Assert.True(Drawn("texture title") && Drawn("button dualOn") && Drawn("button gyroOn"));
		Program.Run("wait 1.7");
		// The sound button's place, tapped before it is live.
		Engine.Frame(Program.Step, new Vector2(140, 528), true, false);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		string[] icons = { "soundTexture", "moreTexture", "shareTexture", "playTexture" };
		string[] buttons = { "soundOn", "more", "share", "play" };
		// Each icon is drawn as a texture first, and its button appears within the next 0.3
		// seconds, which is 9 frames.
		for (int i = 0; i < 4; i++)
		{
			Assert.True(Drawn("texture " + icons[i]));
			Assert.False(Drawn("button " + buttons[i]));
			Program.Run("wait 0.3");
			Assert.True(Drawn("button " + buttons[i]));
		}
	}

	[Fact]
	public void TogglesFlipTheirSettingsAndSoundSetsTheVolume()
	{
		// Three seconds gets past the intro, so every button is live.
		Program.Run("wait 3");
		Program.Run("tap soundOn");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(0, AudioListener.volume);
		// The sound button is now drawn under the other style's name.
		Program.Run("tap soundOff");
		Assert.Equal(1, AudioListener.volume);
		Program.Run("tap dualOn");
		Program.Run("tap gyroOn");
		Assert.Equal("False", PlayerPrefs.GetString("DualOn"));
		Assert.Equal("False", PlayerPrefs.GetString("GyroOn"));
		Assert.True(Drawn("button dualOff") && Drawn("button gyroOff"));
	}

	[Fact]
	public void MoreAndShareOpenTheirPages()
	{
		Program.Run("wait 3");
		Program.Run("tap more");
		Program.Run("tap share");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=", output.ToString());
		// Uri.EscapeDataString escapes the colon, slashes, question mark and equals sign of the
		// link as %3A, %2F, %3F and %3D.
		Assert.Matches(@"open https://twitter\.com/intent/tweet\?text=[^ &]+%3A&url=https%3A%2F%2Fplay\.google\.com%2Fstore%2Fapps%2Fdetails%3Fid%3D", output.ToString());
	}

	[Theory]
	[InlineData(false, "texture Bg")]
	[InlineData(true, "texture splashBg")]
	public void PlayHidesTheAdsShowsTheLoadingBackgroundThenLoadsScene2(bool gyro, string background)
	{
		Program.Run("wait 3");
		// Set after the intro; the case shows which background the gyro setting picks.
		Input.gyro.enabled = gyro;
		Program.Run("tap play");
		Assert.True(Drawn(background));
		Assert.False(Drawn("texture title"));
		Assert.Contains("ad: banner hidden", output.ToString());
		Assert.Contains("ad: interstitial destroyed", output.ToString());
		Assert.Contains("activity indicator started", output.ToString());
		// The load clears every script, so the frame in which it happens draws nothing.
		Program.Run("wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Empty(Engine.drawn);
	}

	[Fact]
	public void BackKeyOpensTheQuitDialogWhereNoResumesAndYesQuits()
	{
		Program.Run("wait 3");
		// A first escape opens the dialog, and a second one closes it.
		Program.Run("key escape");
		Assert.True(Drawn("texture texQuit"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Program.Run("key escape");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Program.Run("key escape");
		Program.Run("tap no");
		Assert.True(Drawn("texture title"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Program.Run("key escape");
		Program.Run("tap yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BackKeyOnTheLoadingBackgroundReturnsToTheMenuAsTheLoadGoesOn()
	{
		Program.Run("wait 3");
		Program.Run("tap play");
		Program.Run("key escape");
		Assert.False(mainmenu.isQuit);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void HoverDrawsTheBiggerRectButTestsTheSmallOne()
	{
		Program.Run("wait 3");
		Rect small = RectOf("button more");
		// Hovering only, with no tap.
		Engine.Frame(Program.Step, small.center, false, false);
		Rect big = RectOf("button more");
		Assert.True(big.width > small.width);
		// A point inside the big rect but outside the small one counts as off the button, so the
		// small rect is drawn again.
		Engine.Frame(Program.Step, new Vector2(big.x + 1, big.y + 1), false, false);
		Assert.Equal(small, RectOf("button more"));
	}

	[Fact]
	public void SharedObjectGivesTheOneManagerSoATitleScreenMadeAgainMakesNoSecondBanner()
	{
		Assert.Same(AdsManager.SharedObject(), AdsManager.SharedObject());
		// A second build makes a new title screen, which gets the same manager.
		Program.Build();
		Assert.DoesNotContain("banner created", output.ToString());
	}

	[Fact]
	public void WaterSetsTheCameraToRenderDepthAndRendersTheMirroredReflection()
	{
		// Three frames give three main camera renders, each rendering the reflection once; the
		// reflection camera's own render is skipped.
		Program.Run("wait 0.1");
		Assert.Equal(DepthTextureMode.Depth, Camera.main.depthTextureMode);
		// Mirrored under the plane at y 1: 2 * 1 - 5 = -3.
		Assert.Equal(new Vector3(0, -3, -10), Program.reflectionCamera.transform.position);
		Assert.Equal(3, Program.reflectionCamera.renders);
	}

	[Fact]
	public void TileWithNoParentUsesItsOwnComponentsAndKeepsThoseAlreadySet()
	{
		// The tile shares its object with the water's components and has no parent.
		GameObject water = new GameObject("Water");
		PlanarReflection own = water.AddComponent<PlanarReflection>();
		water.AddComponent<WaterBase>();
		WaterTile tile = water.AddComponent<WaterTile>();
		WaterBase set = new GameObject("Other Water").AddComponent<WaterBase>();
		// Set before the first frame, and kept.
		tile.waterBase = set;
		Program.Run("wait 0.1");
		Assert.Same(own, tile.reflection);
		Assert.Same(set, tile.waterBase);
	}

	[Fact]
	public void LowQualityLeavesTheCameraAloneAndReflectionSkipsItsOwnCamera()
	{
		WaterBase water = new GameObject("Water").AddComponent<WaterBase>();
		water.waterQuality = WaterQuality.Low;
		// Called directly, with no frame.
		water.WaterTileBeingRendered(water.transform, Camera.main);
		Assert.Equal(DepthTextureMode.None, Camera.main.depthTextureMode);
		PlanarReflection reflection = water.gameObject.AddComponent<PlanarReflection>();
		reflection.reflectionCamera = Camera.main;
		// The drawing camera is the reflection camera itself, so nothing renders.
		reflection.WaterTileBeingRendered(water.transform, Camera.main);
		Assert.Equal(0, Camera.main.renders);
	}
}

// The start itself, run as a process in a folder of the test's own, as a player would run it.
public class StartTests
{
	static string Play(string folder, string commands)
	{
		// Runs the built player with dotnet, in the given folder, so the prefs file is written
		// there.
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { ArgumentList = { Path.Combine(AppContext.BaseDirectory, "Player.dll") } };
		start.WorkingDirectory = folder;
		start.RedirectStandardInput = start.RedirectStandardOutput = start.RedirectStandardError = true;
		using (Process player = Process.Start(start))
		{
			// Standard error is drained aside, so the per-frame log cannot fill its pipe and stall
			// the player while standard output is read.
			player.StandardError.ReadToEndAsync();
			player.StandardInput.Write(commands);
			// Closing input makes ReadLine give null, which ends the player's loop.
			player.StandardInput.Close();
			string output = player.StandardOutput.ReadToEnd();
			player.WaitForExit();
			return output;
		}
	}

	[Fact]
	public void TheReadmeSessionShowsTheMenuTheSettingAndTheDialogThenLoadsScene2()
	{
		// A fresh folder, so no saved prefs.
		string output = Play(Directory.CreateTempSubdirectory().FullName, "wait 3\ntap soundOn\nlook\nkey escape\nlook\ntap no\ntap play\nwait 1\n");
		foreach (string shown in new[] { "ad: banner created", "ad: banner loaded", "ad: interstitial created", "ad: interstitial loaded", "ad: banner shown", "texture title", "SoundOn False", "texture texQuit", "ad: banner hidden", "ad: interstitial destroyed", "scene 2 loaded" })
			Assert.Contains(shown, output);
	}

	[Fact]
	public void SettingsSurviveARestart()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		// Both runs use one folder, so the second reads the prefs file that the first left.
		Play(folder, "wait 3\ntap gyroOn\n");
		Assert.Contains("GyroOn False", Play(folder, "wait 0.1\nlook\n"));
	}
}
