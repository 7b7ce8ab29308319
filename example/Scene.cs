/*
 * Assembles an image target with three models and music, Next, Music and StopMusicButton buttons,
 * an already playing Music2 and a Canvas, then drives the scene by text lines. Run looks objects
 * up by name, so Build must come first.
 */
using System;
using UnityEngine;
using Vuforia;

// The start: builds the scene, as the engine would, then runs typed commands.
public static class Scene {
	public static void Main () {
		Build ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}

	public static void Build () {
		// Drops objects from an earlier build, so each call leaves one object per name.
		Engine.objects.Clear ();
		var target = new GameObject ("ImageTarget");
		target.AddComponent<SelectPrefab> ().Prefabs = new[] { new GameObject ("Model1"), new GameObject ("Model2"), new GameObject ("Model3") };
		var music = target.AddComponent<VirtualButtonMusic> ();
		music.audioSource = target.AddComponent<AudioSource> ();
		music.audioSource.clip = new AudioClip { length = 30 };
		var next = Button ("Next");
		next.AddComponent<VRNext> ().vButtonNextObject = next;
		music.vButtonObject = Button ("Music");
		var music2 = new GameObject ("Music2");
		music2.AddComponent<AudioSource> ().Play ();
		Button ("StopMusicButton").AddComponent<VirtualButtonMusicStop> ().Music2 = music2;
		music.Pressed = new GameObject ("Pressed");
		music.Light = new GameObject ("Light");
		music.Rain = new GameObject ("Rain");
		music.DirectLight = new GameObject ("DirectLight").AddComponent<Light> ();
		new GameObject ("Canvas").AddComponent<weblink> ();
		// Runs only after every field above is set, so the Start methods see them filled.
		Engine.Call ("Start");
	}

	static GameObject Button (string name) {
		return new GameObject (name).AddComponent<VirtualButtonBehaviour> ().gameObject;
	}

	public static void Run (string line) {
		var words = line.Trim ().Split (' ', 2);
		// Find skips hidden objects, so a hidden button's name falls through to the later cases.
		var button = GameObject.Find (words[0])?.GetComponent<VirtualButtonBehaviour> ();
		var link = typeof (weblink).GetMethod (words[0], new[] { typeof (string) });
		if (button != null)
			button.Tap ();
		else if (link != null)
			link.Invoke (GameObject.Find ("Canvas").GetComponent<weblink> (), new[] { words.Length > 1 ? words[1] : "" });
		else if (words[0] == "ButtonSelectPressed")
			GameObject.Find ("ImageTarget").GetComponent<VirtualButtonMusic> ().ButtonSelectPressed ();
		else if (int.TryParse (words[0], out int seconds))
			for (int i = 0; i < seconds * 10; i++)
				Engine.Frame ();
		else
			return;
		// Every handled line ends with one more frame: "29" runs 291 frames, 29.1 seconds at a
		// tenth of a second each; unknown words return earlier and run none.
		Engine.Frame ();
	}
}
