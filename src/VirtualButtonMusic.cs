/*
 * Toggles audio playback from a Vuforia virtual button. Choice decides whether the next release
 * starts the playEngineSound coroutine or calls stopEngineSound. Update copies SelectPrefab's
 * selection every frame and sets the directional light from LightOn. When selection is 2, playback
 * also shows rain and a timed flash sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Vuforia;

public class VirtualButtonMusic : MonoBehaviour,IVirtualButtonEventHandler {

	public GameObject vButtonObject;
	public AudioSource audioSource;
	public GameObject Pressed;
	public GameObject UnPressed;
	public GameObject Light;
	public GameObject  Rain;
	public Light DirectLight;
	SelectPrefab SelectPrefab;
	bool Choice;
	bool StopC;
	bool LightOn;
	/// <summary>
	/// This is static, so every instance of this component shares one value, which Update
	/// overwrites each frame.
	/// </summary>
	private static int selection;



	// Use this for initialization
	void Start () {
		DirectLight.intensity= 1;
		vButtonObject.GetComponent<VirtualButtonBehaviour> ().RegisterEventHandler (this);
		SelectPrefab = GetComponent <SelectPrefab>();
		Pressed.SetActive (false);
		Choice = true;
		Rain.SetActive (false);
		Light.SetActive (false);
		LightOn = true;
	}
	// Update is called once per frame
	void Update()
	{
		selection = SelectPrefab.selection;
		// Because this runs every frame, a direct intensity write in playEngineSound lasts only
		// one frame, and LightOn sets the lasting value.
		if (LightOn) {
			DirectLight.intensity = 1;
		} else {
			DirectLight.intensity = 0;
		}}

	public void OnButtonPressed(VirtualButtonAbstractBehaviour vb)
	{Debug.Log("PlayMusic");
	}

	public void OnButtonReleased(VirtualButtonAbstractBehaviour vb)
	{Debug.Log(selection);
		Debug.Log(Choice);
		Debug.Log("ChoicePlayMusicReleased"); 
		// When Choice is true, this release starts playback; stopEngineSound or the clip's end sets
		// it back to true.
		if (Choice) {
			Debug.Log(selection);
			Choice = false;
			StartCoroutine(playEngineSound());
		} else
		{Debug.Log("Стоп");
			stopEngineSound();}
		Debug.Log(Choice);}


	IEnumerator playEngineSound() 
	{		audioSource.Play();
		Pressed.SetActive (true);

		Debug.Log(audioSource.clip.length);
		// With selection 2 there are four one-second flashes with four-second gaps, 16 seconds of
		// waiting, before the clip-length wait begins.
		if (selection == 2) {
			DirectLight.intensity = 0;
			Rain.SetActive (true);
			Light.SetActive (true);
			LightOn = true;
			yield return new WaitForSeconds (1);
			LightOn = false;
			Light.SetActive (false);
			yield return new WaitForSeconds (4);
			Light.SetActive (true);
			LightOn = true;
			yield return new WaitForSeconds (1);
			Light.SetActive (false);
			LightOn = false;
			yield return new WaitForSeconds (4);
			Light.SetActive (true);
			LightOn = true;
			yield return new WaitForSeconds (1);
			Light.SetActive (false);
			LightOn = false;
			yield return new WaitForSeconds (4);
			Light.SetActive (true);
			LightOn = true;
			yield return new WaitForSeconds (1);
			Light.SetActive (false);
			LightOn = false;

		}
		// Choice and Pressed reset only after this full clip-length wait, and selection is read
		// again afterward.
		yield return new WaitForSeconds (audioSource.clip.length);
		if (selection == 2) {
			Rain.SetActive (false);
			Light.SetActive(false);
			LightOn = true;
			yield return new WaitForSeconds (1);
		}
		Choice = true;
		Pressed.SetActive(false);}


	public  void stopEngineSound()
	{	StopAllCoroutines();
		Pressed.SetActive(false);
		Choice = true;
		audioSource.Stop();
		Rain.SetActive (false);
		Light.SetActive (false);
		LightOn = true;
	}
	public void ButtonSelectPressed() {
		stopEngineSound ();}
}
