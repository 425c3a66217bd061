// One test for each job the scripts offer, on the scene as the scene program builds it, played from
// keys and seconds. The scripts keep static flags, so the tests run one at a time from a known state.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	readonly List<GameObject> scene;
	int frames;

	public JobTests()
	{
		MastercabSH.activ = MastercabSH1.activ = MastercabSH2.activ = false;
		Stroboscopie.on = 0;
		scene = Scene.Build();
	}

	/// <summary>Plays on to the given time since the scene started.</summary>
	void At(double seconds)
	{
		var n = (int)Math.Round(seconds * 100) - frames;
		Engine.Play(n / 100f);
		frames += n;
	}

	void Press(string key)
	{
		Engine.Press(key);
		frames++;
	}

	Light LightOf(string name) => scene.Single(o => o.name == name).GetComponent<Light>();

	Material Of(string name) => scene.Single(o => o.name == name).GetComponent<Renderer>().material;

	Color[] Colors(params string[] names) => names.Select(n => Of(n).color).ToArray();

	/// <summary>'1' for each object that is self-lit, '0' for each that is plain; a panel's texture must agree.</summary>
	string Lit(params string[] names) => string.Concat(names.Select(n =>
	{
		var m = Of(n);
		var lit = m.shader.name == "Self-Illumin/Diffuse";
		Assert.True(lit || m.shader.name == "Diffuse");
		if (m.mainTexture != null)
			Assert.Equal(lit ? "on" : "off", m.mainTexture.name);
		return lit ? '1' : '0';
	}));

	/// <summary>Plays on to each time from, from + step… in turn, and checks what is lit there.</summary>
	void Steps(string[] names, double from, double step, params string[] lit)
	{
		for (int i = 0; i < lit.Length; i++)
		{
			At(from + i * step);
			Assert.Equal(lit[i], Lit(names));
		}
	}

	[Fact]
	public void SpotLightsCycleTheirColoursAndSwitchOnTheirOwnKeys()
	{
		Color[] cycle = { Color.red, Color.cyan, Color.yellow, Color.green, Color.red };
		for (int step = 0; step < cycle.Length; step++)
		{
			At(step + 0.5);
			Assert.Equal(cycle[step], LightOf("Auto_spot").color);
			Assert.Equal(cycle[step], LightOf("Auto_spot1").color);
		}
		Press("m");
		Assert.False(LightOf("Auto_spot").enabled);
		Assert.True(LightOf("Auto_spot1").enabled);
		At(5.5);
		Assert.Equal(Color.cyan, LightOf("Auto_spot").color);
		Press("k");
		Assert.False(LightOf("Auto_spot1").enabled);
		Press("m");
		Assert.True(LightOf("Auto_spot").enabled);
	}

	[Fact]
	public void StrobeFlashesOnlyWhileSwitchedOnByS()
	{
		At(0.05);
		for (int i = 0; i < 20; i++)
		{
			At(0.06 + i * 0.01);
			Assert.Equal(Color.black, Of("Filtre_strob").color);
		}
		Press("s");
		var shown = new List<Color>();
		for (int i = 0; i < 20; i++)
		{
			Press("");
			shown.Add(Of("Filtre_strob").color);
		}
		// From the next step on: five frames white, five black.
		var first = shown.IndexOf(Color.white);
		Assert.InRange(first, 0, 9);
		for (int i = first; i < shown.Count; i++)
			Assert.Equal((i - first) / 5 % 2 == 0 ? Color.white : Color.black, shown[i]);
		Press("s");
		At(frames / 100.0 + 0.1);
		for (int i = 0; i < 20; i++)
		{
			Press("");
			Assert.Equal(Color.black, Of("Filtre_strob").color);
		}
	}

	[Fact]
	public void FilterPanelsLightInTurnOnlyAfterM()
	{
		string[] panels = { "FiltresR", "FiltresB", "FiltresJ", "FiltresV" };
		Color[] colours = { Color.red, Color.cyan, Color.yellow, Color.green };
		for (int step = 4; step < 8; step++)
		{
			At(step + 0.5);
			Assert.All(Colors(panels), c => Assert.Equal(Color.black, c));
		}
		Press("m");
		for (int step = 8; step < 12; step++)
		{
			At(step + 0.5);
			var expected = panels.Select((_, i) => i == step % 4 ? colours[i] : Color.black);
			Assert.Equal(expected, Colors(panels));
		}
		Press("m");
		for (int step = 12; step < 16; step++)
		{
			At(step + 0.5);
			Assert.All(Colors(panels), c => Assert.Equal(Color.black, c));
		}
	}

	[Fact]
	public void FirstPanelCycleRunsChaseFlashAlternationThenChaseAgain()
	{
		string[] panels = { "IDcabSH1", "IDcabSH2", "IDcabSH3", "IDcabSH4" };
		Steps(panels, 0.05, 0, "0000");
		Press("p");
		Assert.Equal("1000", Lit(panels));
		// Chase: 0.1 s a step, ten passes; the tenth starts at 4.5 s and is cut short.
		Steps(panels, 4.05, 0.1, "1000", "0100", "0010", "0001", "0000");
		// Flash from 4.51 s: all on, all off, 0.2 s each, ten times.
		Steps(panels, 4.6, 0.2, "1111", "0000");
		// Alternation from 8.12 s: 1 and 3, then 2 and 4, 0.15 s each, twelve times.
		Steps(panels, 8.2, 0.15, "1010", "0101");
		// The chase again from 11.43 s, for ten passes again, then the flash from 15.94 s.
		Steps(panels, 11.45, 0.1, "1000", "0100");
		Steps(panels, 15.9, 0.14, "0000", "1111");
		Press("p");
		Assert.Equal("0000", Lit(panels));
	}

	[Fact]
	public void SecondPanelCycleRunsChaseFlashSweepThenChaseAgain()
	{
		// Panels IDcabSH5-7 follow cab1-cab3, and so do NeonBoule1-3; NeonEns2 follows cab1, NeonEns2bis cab2.
		string[] shown = { "IDcabSH5", "IDcabSH6", "IDcabSH7", "NeonBoule1", "NeonBoule2", "NeonBoule3", "NeonEns2", "NeonEns2bis" };
		void Cabs(double from, double step, params string[] cabs) =>
			Steps(shown, from, step, cabs.Select(c => c + c + c[0] + c[1]).ToArray());
		Cabs(0.3, 0, "000");
		Press("o");
		Cabs(0.31, 0, "100");
		Assert.Equal(Color.green, Of("NeonBoule1").color);
		Assert.Equal(Color.black, Of("NeonBoule2").color);
		// Chase: six steps of 0.6 s, ten passes; the tenth starts at 32.4 s and is cut short.
		Cabs(29.1, 0.6, "100", "110", "111", "011", "001", "000");
		// Flash from 32.41 s: 0.2 s on, 0.2 s off, ten times.
		Cabs(32.5, 3.4, "111", "000");
		// Sweep from 36.02 s: one panel at a time, 0.15 s each, fifteen times.
		Cabs(36.1, 0.15, "100", "010", "001");
		// The chase again from 42.33 s, once the fifteenth sweep is over.
		Cabs(42.3, 0.1, "001", "100");
		Cabs(43.0, 0, "110");
		Press("o");
		Cabs(43.01, 0, "000");
	}

	[Fact]
	public void ThirdPanelCycleRunsInTurnBlinkChaserThenInTurnAgain()
	{
		string[] panels = { "IDcabSH9", "IDcabSH11" };
		Steps(panels, 0.3, 0, "00");
		Press("i");
		Assert.Equal("10", Lit(panels));
		// In turn: 0.6 s a panel, fifteen rounds; the fifteenth starts at 25.2 s and is cut short.
		Steps(panels, 23.5, 0.6, "10", "00", "01");
		// Blink from 25.21 s: 0.2 s on, 0.2 s off, ten times.
		Steps(panels, 25.3, 0.2, "11", "00");
		// Chaser from 28.82 s: six steps of 0.15 s, ten rounds.
		Steps(panels, 28.9, 0.15, "10", "10", "11", "01", "01", "00");
		// In turn again from 36.93 s.
		Steps(panels, 37.0, 1.2, "10", "01");
		Press("i");
		Assert.Equal("00", Lit(panels));
	}

	[Fact]
	public void KeyPLightsNeonElevAndStartsTheBeacon()
	{
		At(0.5);
		Assert.Equal("0", Lit("NeonElev"));
		Assert.Equal(Color.black, Of("NeonElev").color);
		for (double t = 0.5; t < 1.6; t += 0.4)
		{
			At(t);
			Assert.Equal(Color.white, Of("PhareArnac").color);
		}
		Press("p");
		Assert.Equal("1", Lit("NeonElev"));
		Assert.Equal(Color.green, Of("NeonElev").color);
		Color[] turn = { Color.red, Color.cyan, Color.yellow, Color.green, Color.red };
		for (int step = 0; step < turn.Length; step++)
		{
			At(1.7 + step * 0.4);
			Assert.Equal(turn[step], Of("PhareArnac").color);
		}
		Press("p");
		Assert.Equal("0", Lit("NeonElev"));
		At(3.9);
		Assert.Equal(Color.white, Of("PhareArnac").color);
	}
}
