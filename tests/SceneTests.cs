/*
 * Checks the scene through typed commands and reads state back by name, where a shown object is
 * one that Find still returns. The constructor sends console output to a writer for each test and
 * rebuilds the scene, so every test starts fresh.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests {
	StringWriter output = new StringWriter ();

	public SceneTests () {
		Console.SetOut (output);
		Scene.Build ();
	}

	static void Run (params string[] lines) {
		foreach (var line in lines)
			Scene.Run (line);
	}

	static bool Shown (string name) {
		return GameObject.Find (name) != null;
	}

	static bool Plays () {
		return GameObject.Find ("ImageTarget").GetComponent<AudioSource> ().isPlaying;
	}

	static float Intensity () {
		return GameObject.Find ("DirectLight").GetComponent<Light> ().intensity;
	}

	[Fact]
	public void NextShowsTheNextModelThenTheFirstAgain () {
		foreach (var model in new[] { "Model2", "Model3", "Model1" }) {
			Run ("Next");
			// Where (Shown) keeps the models Find still returns, so exactly the expected one must
			// be visible.
			Assert.Equal (new[] { model }, new[] { "Model1", "Model2", "Model3" }.Where (Shown));
		}
	}

	[Fact]
	public void MusicStopsOnTheNextTapOnSelectOrAfterTheClip () {
		Run ("Music");
		Assert.True (Plays () && Shown ("Pressed") && !Shown ("Rain"));
		Run ("Music");
		Assert.False (Plays () || Shown ("Pressed"));
		Run ("Music", "ButtonSelectPressed");
		Assert.False (Plays () || Shown ("Pressed"));
		// The clip lasts 30 seconds: after this the clock is 29.2 seconds past the tap, still
		// inside it, and "1" takes it to 30.3.
		Run ("Music", "29");
		Assert.True (Shown ("Pressed"));
		Run ("1");
		Assert.False (Shown ("Pressed"));
	}

	[Fact]
	public void MusicOnTheThirdModelBringsRainAndFourFlashes () {
		Run ("Next", "Next", "Music");
		// Each cycle covers five seconds, one with Light shown and four without.
		for (int i = 0; i < 4; i++) {
			Assert.True (Shown ("Light") && Intensity () == 1);
			Run ("1");
			Assert.False (Shown ("Light") || Intensity () == 1);
			Run ("4");
		}
		Run ("24");
		Assert.True (Shown ("Rain"));
		Run ("1");
		Assert.False (Shown ("Rain") || Shown ("Light") || Intensity () < 1);
	}

	[Fact]
	public void StopMusicButtonHidesMusic2AndStopsIt () {
		var music2 = GameObject.Find ("Music2").GetComponent<AudioSource> ();
		Run ("StopMusicButton");
		Assert.False (Shown ("Music2") || music2.isPlaying);
	}

	[Fact]
	public void TypedLinksPrintTheirAddresses () {
		// Main rebuilds the scene, then stops when the reader runs out after three lines.
		Console.SetIn (new StringReader ("OpenWebsite x\nDownloadCode\nDownloadAR"));
		Scene.Main ();
		Assert.EndsWith ("Successx\nhttp://social.example/studio\nhttp://donate.example/studio\nhttps://links.example/ar-app\n", output.ToString ());
	}
}
