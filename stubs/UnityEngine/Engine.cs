// Stands in for the Unity engine, which is not rebuilt: the part that runs scripts. Time is simulated
// at a fixed step of 10 ms, never the wall clock. Each frame runs every new script's Start, then every
// script's Update, then each coroutine whose wait has run out.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		const double step = 0.01;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frame;
		internal static string key;

		/// <summary>Starts a new empty scene at time 0.</summary>
		public static void NewScene()
		{
			objects.Clear();
			frame = 0;
		}

		/// <summary>Plays as many frames as the seconds hold.</summary>
		public static void Play(float seconds)
		{
			for (int n = Frames(seconds); n > 0; n--)
				Frame(null);
		}

		/// <summary>Plays one frame with the key down.</summary>
		public static void Press(string key)
		{
			Frame(key);
		}

		internal static int Frames(float seconds)
		{
			return (int)Math.Round(seconds / step);
		}

		static void Frame(string down)
		{
			key = down;
			var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var script in scripts)
				script.Begin();
			foreach (var script in scripts)
				script.Tick();
			foreach (var script in scripts)
				script.Resume();
			key = null;
			frame++;
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(string name)
		{
			return name == Engine.key;
		}
	}

	public class WaitForSeconds
	{
		internal readonly int frames;

		public WaitForSeconds(float seconds)
		{
			frames = Math.Max(1, Engine.Frames(seconds));
		}
	}
}
