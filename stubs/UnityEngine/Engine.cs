// A stand-in for the Unity engine: the scene, its frame loop, and the static services the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// The stand-in's own entry for the host: the running scene and one frame of it.
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<(IEnumerator routine, float at)> coroutines = new List<(IEnumerator, float)>();
		static readonly List<(GameObject target, float at)> doomed = new List<(GameObject, float)>();

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			Each("Start");
			Each("FixedUpdate");
			foreach (GameObject go in scene.Where(g => g.activeSelf).ToArray())
				foreach (Component c in go.components)
					c.Step(seconds);
			Each("Update");
			foreach (var c in coroutines.Where(c => c.at <= Time.time).ToArray())
				if (coroutines.Remove(c))
					Resume(c.routine);
			foreach (var d in doomed.Where(d => d.at <= Time.time).ToArray())
				scene.Remove(d.target);
			doomed.RemoveAll(d => d.at <= Time.time);
		}

		// Start runs once for a script not yet started, the other calls only for started ones.
		static void Each(string message)
		{
			foreach (GameObject go in scene.ToArray())
				foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray())
					if (go.activeSelf && scene.Contains(go) && m.started != (message == "Start"))
					{
						m.started = true;
						m.Call(message, null);
					}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Destroy(GameObject target, float at) => doomed.Add((target, at));

		internal static void Clear()
		{
			scene.Clear();
			coroutines.Clear();
			doomed.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool quitRequested;

		// Ends the current scene; the host builds what the new level holds.
		public static void LoadLevel(string name)
		{
			System.Console.WriteLine("[engine] level loaded: " + name);
			loadedLevelName = name;
			Engine.Clear();
		}

		public static void Quit()
		{
			System.Console.WriteLine("[engine] quit asked");
			quitRequested = true;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	// Reads what the host sets.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];

		/// <summary>
		/// An axis the host has not set gives 0 here, while Unity throws for an axis that is not
		/// set up in the input settings.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}
}
