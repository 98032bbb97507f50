// Stand-in for Unity's engine: objects, components and cameras, with only the members that the
// game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// As in Unity, a missing object tests false.
		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				Engine.behaviours.Add(component as MonoBehaviour);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		// Each pending Invoke: the method's name and the level time at which it is due.
		internal List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

		// Unity's log, kept off standard output since the title screen logs every frame.
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<string, float>(methodName, Time.timeSinceLevelLoad + time));
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	[Flags]
	public enum DepthTextureMode { None = 0, Depth = 1 }

	public class Camera : Component
	{
		public static Camera current;
		// The camera that renders each frame, set by whoever builds the scene.
		public static Camera main;
		public DepthTextureMode depthTextureMode;
		// How many times this camera has rendered, for the example's look.
		public int renders;

		// Drawing is the engine's own; here a render only tells the scripts which camera draws them.
		public void Render()
		{
			Camera drawing = current;
			renders++;
			current = this;
			Engine.Each("OnWillRenderObject");
			current = drawing;
		}
	}
}
