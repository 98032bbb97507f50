// Stand-in for Unity's engine: the screen and its immediate-mode GUI. Nothing is drawn; the frame
// keeps what it would have drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.drawn.Add(new KeyValuePair<string, Rect>("texture " + image.name, position));
		}

		// True in the frame in which the pointer is tapped inside the button.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(new KeyValuePair<string, Rect>("button " + style.name, position));
			return Engine.tap && position.Contains(Event.current.mousePosition);
		}
	}

	public class Event
	{
		public static Event current = new Event();
		public Vector2 mousePosition;
	}

	public static class Screen
	{
		public static int width, height, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
