// The host's part, which Unity would play from a scene: builds the scene's objects, then reads standard
// input a line at a time. A line that is a number plays that many seconds; any other line is a key
// pressed for one frame. After each line, one line for each object with a light or a renderer tells
// what it shows.
using System.Globalization;
using UnityEngine;

var shown = Scene.Build();
for (string line; (line = Console.ReadLine()) != null;)
{
	if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
		Engine.Play(seconds);
	else
		Engine.Press(line.Trim());
	foreach (var o in shown)
	{
		var light = o.GetComponent<Light>();
		var m = o.GetComponent<Renderer>()?.material;
		Console.WriteLine(light != null ? $"{o.name}: light {(light.enabled ? "on" : "off")} {light.color}"
			: $"{o.name}: {m.shader.name} {m.color} {m.mainTexture?.name}".TrimEnd());
	}
	Console.WriteLine();
}

/// <summary>
/// What a scene would hold: one object for each script in src/, named after it, with plain values
/// where the inspector would set them.
/// </summary>
public static class Scene
{
	/// <summary>Makes the objects in a new scene and gives back, in order, those with a light or a renderer.</summary>
	public static List<GameObject> Build()
	{
		Engine.NewScene();
		var shown = new List<GameObject>();
		void Add(Type part, Dictionary<string, object> inspector, params Type[] scripts)
		{
			foreach (var script in scripts)
			{
				var o = new GameObject(script.Name);
				if (part != null)
				{
					o.AddComponent(part);
					shown.Add(o);
				}
				var s = o.AddComponent(script);
				foreach (var (field, value) in inspector)
					script.GetField(field).SetValue(s, value);
			}
		}
		var none = new Dictionary<string, object>();
		var panel = new Dictionary<string, object> { ["textureOn"] = new Texture { name = "on" }, ["textureOff"] = new Texture { name = "off" } };
		var neon = new Dictionary<string, object> { ["color0"] = Color.green, ["color1"] = Color.black };
		// The controllers come first, so that a key they take shows in the same frame.
		Add(null, none, typeof(MastercabSH), typeof(MastercabSH1), typeof(MastercabSH2), typeof(Stroboscopie));
		Add(typeof(Light), none, typeof(Auto_spot), typeof(Auto_spot1));
		Add(typeof(Renderer), none, typeof(Filtre_strob), typeof(FiltresR), typeof(FiltresB), typeof(FiltresJ), typeof(FiltresV));
		Add(typeof(Renderer), panel, typeof(IDcabSH1), typeof(IDcabSH2), typeof(IDcabSH3), typeof(IDcabSH4),
			typeof(IDcabSH5), typeof(IDcabSH6), typeof(IDcabSH7), typeof(IDcabSH9), typeof(IDcabSH11));
		Add(typeof(Renderer), neon, typeof(NeonBoule1), typeof(NeonBoule2), typeof(NeonBoule3), typeof(NeonEns2),
			typeof(NeonEns2bis), typeof(NeonElev));
		Add(typeof(Renderer), new Dictionary<string, object> { ["color0"] = Color.white }, typeof(PhareArnac));
		return shown;
	}
}
