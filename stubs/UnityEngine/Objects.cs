// Stands in for the Unity engine, which is not rebuilt: objects, their components and the scripts'
// base class, with its Start and Update found by name and its coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			// Unlike Unity, which gives every new GameObject a Transform, this stub adds no
			// components of its own.
			Engine.objects.Add(this);
		}

		public Component AddComponent(Type type)
		{
			// Unlike Unity, no Awake or OnEnable runs when a script is added here.
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		class Routine
		{
			public IEnumerator body;
			public int due;
		}

		readonly List<Routine> routines = new List<Routine>();
		readonly MethodInfo start, update;
		bool started;

		public MonoBehaviour()
		{
			start = Find("Start");
			update = Find("Update");
		}

		public Renderer renderer
		{
			get { return gameObject.GetComponent<Renderer>(); }
		}

		public Light light
		{
			get { return gameObject.GetComponent<Light>(); }
		}

		/// <summary>Runs the coroutine at once, up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			// StartCoroutine returns nothing here, whereas Unity returns a Coroutine.
			Run(new Routine { body = routine });
		}

		public void StopAllCoroutines()
		{
			routines.Clear();
		}

		void Run(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext())
				return;
			var wait = routine.body.Current as WaitForSeconds;
			routine.due = Engine.frame + (wait == null ? 1 : wait.frames);
			routines.Add(routine);
		}

		internal void Begin()
		{
			if (started)
				return;
			started = true;
			start?.Invoke(this, null);
		}

		internal void Tick()
		{
			update?.Invoke(this, null);
		}

		MethodInfo Find(string method)
		{
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			return GetType().GetMethod(method, flags, null, Type.EmptyTypes, null);
		}

		internal void Resume()
		{
			foreach (var routine in routines.Where(r => r.due <= Engine.frame).ToList())
				if (routines.Contains(routine))
					Run(routine);
		}
	}
}
