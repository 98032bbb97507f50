// Stand-in for Unity's engine, with no Unity API of its own: the engine's frame, which the example
// and the tests drive. It calls the scripts' messages by name, private ones too, as Unity does.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		// What the last frame drew: each texture and button, with its rect.
		public static List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>>();
		public static bool tap, back, quit;

		public static void Frame(float step, Vector2 pointer, bool tap, bool back)
		{
			Engine.tap = tap;
			Engine.back = back;
			Event.current.mousePosition = pointer;
			Time.deltaTime = step * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (!behaviour.started && behaviours.Contains(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			Each("Update");
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				foreach (KeyValuePair<string, float> invoke in behaviour.invokes.ToArray())
					if (invoke.Value <= Time.timeSinceLevelLoad && behaviours.Contains(behaviour) && behaviour.invokes.Remove(invoke))
						Call(behaviour, invoke.Key);
			if (Camera.main)
				Camera.main.Render();
			drawn.Clear();
			Each("OnGUI");
		}

		// A new run, for the tests: no scripts, and time, audio, input and prefs as at launch.
		public static void Reset()
		{
			behaviours.Clear();
			drawn.Clear();
			quit = false;
			Time.timeScale = 1;
			Time.timeSinceLevelLoad = 0;
			AudioListener.pause = false;
			AudioListener.volume = 1;
			Input.gyro.enabled = false;
			Application.loadedLevel = 0;
			Screen.sleepTimeout = 0;
			PlayerPrefs.prefs.Clear();
		}

		// Scripts that a load ends on the way are skipped.
		internal static void Each(string message)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (behaviours.Contains(behaviour))
					Call(behaviour, message);
		}

		static void Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, null);
		}
	}
}
