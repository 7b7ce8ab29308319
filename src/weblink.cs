/*
 * Unity component whose three public methods each open a fixed link in the default browser via
 * Application.OpenURL.
 */
using UnityEngine;

public class weblink : MonoBehaviour {

	public void OpenWebsite(string site){
		// The log shows the argument, while the opened link stays fixed.
		Debug.Log ("Success" + site);
		Application.OpenURL("http://social.example/studio");
	}

	public void DownloadCode(string site){
		Application.OpenURL("http://donate.example/studio");

	}

	public void DownloadAR(string site){
		Application.OpenURL("https://links.example/ar-app");

	}
}
