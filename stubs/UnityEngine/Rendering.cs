// Stands in for the Unity engine, which is not rebuilt: what a renderer and a light hold, with no
// drawing. Colours have Unity's values and print as Unity prints them.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material = new Material();

		public Material[] materials
		{
			get { return new[] { material }; }
		}
	}

	public class Material
	{
		public Color color = Color.white;
		public Shader shader = Shader.Find("Diffuse");
		public Texture mainTexture;
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Texture : Object
	{
	}

	public class Light : Component
	{
		public bool enabled = true;
		public Color color = Color.white;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }

		public override string ToString()
		{
			return FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
		}
	}
}
