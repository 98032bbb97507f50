// The start: plays the engine's part for the title screen and the water. It builds the scene that
// the editor would, then runs frames, 30 a second of game time, from commands typed one a line.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One frame of game time; wait turns seconds into frames with it, so wait 1 runs 30 frames and
	/// wait 0.1 runs 3.
	/// </summary>
	public const float Step = 1f / 30;
	/// <summary>
	/// Every frame that Run starts passes this point on, so the pointer stays where the last tap
	/// put it until another tap moves it.
	/// </summary>
	static Vector2 pointer;
	/// <summary>
	/// Kept so that look can report where the reflection renders from and how many times.
	/// </summary>
	public static Camera reflectionCamera;

	static void Main()
	{
		// The scene is built before any frame, so the first frame gives every script its Start.
		Build();
		string line;
		// Ends when input runs out or when Application.Quit sets Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line.Trim());
	}

	// A 1280x720 screen, the title screen, and a water tile under the main camera.
	public static void Build()
	{
		Screen.width = 1280;
		Screen.height = 720;
		pointer = new Vector2();
		mainmenu menu = new GameObject("Main Menu").AddComponent<mainmenu>();
		// Each name lands at the same index of customStyles, and GUI.Button records a button under
		// its style's name, so these are the names that tap and look use; the empty entries keep
		// later names at their indexes.
		string[] styles = { "play", "yes", "no", "soundOn", "soundOff", "", "", "", "share", "more", "", "", "", "", "", "gyroOn", "gyroOff", "dualOn", "dualOff" };
		menu.skin = new GUISkin();
		menu.skin.customStyles = new GUIStyle[styles.Length];
		for (int i = 0; i < styles.Length; i++)
			menu.skin.customStyles[i] = new GUIStyle { name = styles[i] };
		// Blank placeholders for the art, each named after the field that it fills.
		foreach (FieldInfo field in typeof(mainmenu).GetFields())
			if (field.FieldType == typeof(Texture))
				field.SetValue(menu, new Texture { name = field.Name });

		GameObject water = new GameObject("Water");
		// The plane's height: the reflection camera mirrors the main camera at y 5 to 2 * 1 - 5 =
		// -3.
		water.transform.position = new Vector3(0, 1, 0);
		reflectionCamera = new GameObject("Reflection Camera").AddComponent<Camera>();
		water.AddComponent<PlanarReflection>().reflectionCamera = reflectionCamera;
		water.AddComponent<WaterBase>();
		GameObject tile = new GameObject("Tile");
		tile.transform.parent = water.transform;
		tile.transform.position = water.transform.position;
		tile.AddComponent<WaterTile>();
		// Set last; from now on each frame renders this camera, which sends OnWillRenderObject to
		// the scripts.
		Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
		Camera.main.transform.position = new Vector3(0, 5, -10);
	}

	public static void Run(string command)
	{
		// Split on single spaces, so a doubled space makes an empty word and the command falls
		// through to the help line.
		string[] words = command.Split(' ');
		string name = words.Length > 1 ? words[1] : "";
		if (words[0] == "wait" && words.Length == 2)
		{
			// A time that is not a number throws; one under half a frame, or negative, runs no
			// frame.
			for (int frames = (int)Math.Round(double.Parse(name) / Step); frames > 0; frames--)
				Engine.Frame(Step, pointer, false, false);
		}
		else if (words[0] == "tap" && words.Length == 2)
		{
			// Searches what the last frame drew, so a button must have been drawn there to be
			// tapped; the first match wins.
			int button = Engine.drawn.FindIndex(drawn => drawn.Key == "button " + name);
			if (button < 0)
			{
				Console.WriteLine("no button " + name + " on the screen");
				return;
			}
			pointer = Engine.drawn[button].Value.center;
			// The tap lasts one frame, and the plain frame after it leaves drawn showing the
			// screen the tap led to.
			Engine.Frame(Step, pointer, true, false);
			Engine.Frame(Step, pointer, false, false);
		}
		else if (command == "key escape")
			Engine.Frame(Step, pointer, false, true);
		else if (command == "gyro on" || command == "gyro off")
			Input.gyro.enabled = name == "on";
		else if (command == "look")
		{
			foreach (KeyValuePair<string, Rect> drawn in Engine.drawn)
				Console.WriteLine(drawn.Key + " " + drawn.Value);
			Console.WriteLine("SoundOn " + PlayerPrefs.GetString("SoundOn") + ", DualOn " + PlayerPrefs.GetString("DualOn") + ", GyroOn " + PlayerPrefs.GetString("GyroOn"));
			Console.WriteLine("volume " + AudioListener.volume + ", paused " + AudioListener.pause + ", time scale " + Time.timeScale + ", level " + Application.loadedLevel);
			Console.WriteLine("water: main camera depth " + Camera.main.depthTextureMode + ", reflection camera at " + reflectionCamera.transform.position + ", rendered " + reflectionCamera.renders + " times");
		}
		else
			Console.WriteLine("commands: wait SECONDS, tap BUTTON, key escape, gyro on, gyro off, look");
	}
}
