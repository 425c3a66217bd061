// One test for each job of shared/JOBS.md, on the scene as the scene program builds it, played from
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
		At(0.05);
		Assert.Equal("0000", Lit(panels));
		Press("p");
		Assert.Equal("1000", Lit(panels));
		// Chase: 0.1 s a step, ten passes; the tenth starts at 4.5 s and is cut short.
		string[] chase = { "1000", "0100", "0010", "0001", "0000" };
		for (int step = 0; step < 5; step++)
		{
			At(4.05 + step * 0.1);
			Assert.Equal(chase[step], Lit(panels));
		}
		// Flash from 4.51 s: all on, all off, 0.2 s each, ten times.
		At(4.6);
		Assert.Equal("1111", Lit(panels));
		At(4.8);
		Assert.Equal("0000", Lit(panels));
		// Alternation from 8.12 s: 1 and 3, then 2 and 4, 0.15 s each, twelve times.
		At(8.2);
		Assert.Equal("1010", Lit(panels));
		At(8.35);
		Assert.Equal("0101", Lit(panels));
		// The chase again from 11.43 s, for ten passes again, then the flash.
		At(11.45);
		Assert.Equal("1000", Lit(panels));
		At(11.55);
		Assert.Equal("0100", Lit(panels));
		At(15.9);
		Assert.Equal("0000", Lit(panels));
		At(16.04);
		Assert.Equal("1111", Lit(panels));
		Press("p");
		Assert.Equal("0000", Lit(panels));
	}

	[Fact]
	public void SecondPanelCycleRunsChaseFlashSweepThenChaseAgain()
	{
		string[] shown = { "IDcabSH5", "IDcabSH6", "IDcabSH7", "NeonBoule1", "NeonBoule2", "NeonBoule3", "NeonEns2", "NeonEns2bis" };
		string Panels(string cabs) => cabs + cabs + cabs[0] + cabs[1];
		At(0.3);
		Assert.Equal(Panels("000"), Lit(shown));
		Press("o");
		Assert.Equal(Panels("100"), Lit(shown));
		Assert.Equal(Color.green, Of("NeonBoule1").color);
		Assert.Equal(Color.black, Of("NeonBoule2").color);
		// Chase: six steps of 0.6 s, ten passes; the tenth starts at 32.4 s and is cut short.
		string[] chase = { "100", "110", "111", "011", "001", "000" };
		for (int step = 0; step < 6; step++)
		{
			At(28.8 + 0.3 + step * 0.6);
			Assert.Equal(Panels(chase[step]), Lit(shown));
		}
		// Flash from 32.41 s: 0.2 s on, 0.2 s off, ten times.
		At(32.5);
		Assert.Equal(Panels("111"), Lit(shown));
		At(35.9);
		Assert.Equal(Panels("000"), Lit(shown));
		// Sweep from 36.02 s: one panel at a time, 0.15 s each, fifteen times.
		string[] sweep = { "100", "010", "001" };
		for (int step = 0; step < 3; step++)
		{
			At(36.1 + step * 0.15);
			Assert.Equal(Panels(sweep[step]), Lit(shown));
		}
		// The chase again from 42.33 s, once the fifteenth sweep is over.
		At(42.3);
		Assert.Equal(Panels("001"), Lit(shown));
		At(42.4);
		Assert.Equal(Panels("100"), Lit(shown));
		At(43.0);
		Assert.Equal(Panels("110"), Lit(shown));
		Press("o");
		Assert.Equal(Panels("000"), Lit(shown));
	}

	[Fact]
	public void ThirdPanelCycleRunsInTurnBlinkChaserThenInTurnAgain()
	{
		string[] panels = { "IDcabSH9", "IDcabSH11" };
		At(0.3);
		Assert.Equal("00", Lit(panels));
		Press("i");
		Assert.Equal("10", Lit(panels));
		// In turn: 0.6 s a panel, fifteen rounds; the fifteenth starts at 25.2 s and is cut short.
		string[] inTurn = { "10", "00", "01" };
		for (int step = 0; step < 3; step++)
		{
			At(23.5 + step * 0.6);
			Assert.Equal(inTurn[step], Lit(panels));
		}
		// Blink from 25.21 s: 0.2 s on, 0.2 s off, ten times.
		At(25.3);
		Assert.Equal("11", Lit(panels));
		At(25.5);
		Assert.Equal("00", Lit(panels));
		At(25.65);
		Assert.Equal("11", Lit(panels));
		// Chaser from 28.82 s: six steps of 0.15 s, ten rounds.
		string[] chaser = { "10", "10", "11", "01", "01", "00" };
		for (int step = 0; step < 6; step++)
		{
			At(28.9 + step * 0.15);
			Assert.Equal(chaser[step], Lit(panels));
		}
		// In turn again from 36.93 s.
		At(37.0);
		Assert.Equal("10", Lit(panels));
		At(38.2);
		Assert.Equal("01", Lit(panels));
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
