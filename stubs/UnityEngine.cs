// Stand-in for the Unity engine, not the engine: what src/ calls, its loop, and prints for the screen and speakers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal Dictionary<IEnumerator, float> waits = new Dictionary<IEnumerator, float> ();

		public void StartCoroutine (IEnumerator routine) {
			waits.Remove (routine);
			if (routine.MoveNext ())
				waits[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
		}

		public void StopAllCoroutines () {
			waits.Clear ();
		}
	}

	public class GameObject {
		public string name;
		internal bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.active && o.name == name);
		}

		public void SetActive (bool value) {
			if (active == value)
				return;
			active = value;
			Console.WriteLine (name + (value ? " shown" : " hidden"));
			if (value)
				return;
			GetComponent<AudioSource> ()?.Stop ();
			foreach (var script in components.OfType<MonoBehaviour> ())
				script.StopAllCoroutines ();
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;
		/// <summary>
		/// Stays true until Stop, unlike Unity, where isPlaying turns false when the clip ends.
		/// </summary>
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
			Console.WriteLine (gameObject.name + " plays");
		}

		public void Stop () {
			if (isPlaying)
				Console.WriteLine (gameObject.name + " stops");
			isPlaying = false;
		}
	}

	public class AudioClip {
		public float length;
	}

	public class Light : Component {
		public float intensity;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		internal static int frames;
		/// <summary>
		/// A fixed tenth of a second per Engine.Frame, unlike Unity, whose time follows the real
		/// clock.
		/// </summary>
		public static float time => frames / 10f;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		// The browser: nothing is opened.
		public static void OpenURL (string url) {
			Console.WriteLine (url);
		}
	}

	internal static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();

		static List<MonoBehaviour> Scripts () {
			return objects.Where (o => o.active).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		/// <summary>
		/// Finds only non-public methods, so a public Start or Update is skipped, unlike Unity,
		/// which calls either.
		/// </summary>
		internal static void Call (string method) {
			foreach (var script in Scripts ())
				script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (script, null);
		}

		internal static void Frame () {
			Time.frames++;
			Call ("Update");
			foreach (var script in Scripts ())
				foreach (var routine in script.waits.Where (w => w.Value < Time.time + 0.05f).Select (w => w.Key).ToList ())
					script.StartCoroutine (routine);
		}
	}
}

namespace UnityEngine.UI {
}
