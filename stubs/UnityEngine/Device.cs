// Stand-in for Unity's engine: time, input, audio, the application and the phone. What the
// phone would show is written to standard output instead.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1, deltaTime, timeSinceLevelLoad;
	}

	public enum KeyCode { Escape = 27 }

	public class Gyroscope
	{
		public bool enabled;
	}

	public static class Input
	{
		public static Gyroscope gyro = new Gyroscope();

		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && Engine.back;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public static class Application
	{
		public static int loadedLevel;

		// The scene that is left ends with all its scripts.
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Time.timeSinceLevelLoad = 0;
			Engine.behaviours.Clear();
			Console.WriteLine("scene " + index + " loaded");
		}

		public static void Quit()
		{
			Engine.quit = true;
			Console.WriteLine("app quit");
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	// Saved to a file in the working folder, and read back at the next start.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		internal static Dictionary<string, string> prefs = Read();

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> read = new Dictionary<string, string>();
			if (File.Exists(FileName))
				foreach (string line in File.ReadAllLines(FileName))
				{
					string[] pref = line.Split('=', 2);
					read[pref[0]] = pref[1];
				}
			return read;
		}

		public static string GetString(string key)
		{
			string value;
			return prefs.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pref in prefs)
				lines.Add(pref.Key + "=" + pref.Value);
			File.WriteAllLines(FileName, lines);
		}
	}

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
			Console.WriteLine("activity indicator started");
		}
	}
}

// The title screen names these namespaces and uses nothing in them.
namespace UnityEngine.SocialPlatforms.Impl
{
	public class UserProfile
	{
	}
}
