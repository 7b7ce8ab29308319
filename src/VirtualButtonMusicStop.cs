/*
 * Finds the scene object named StopMusicButton in Start and registers with its Vuforia virtual
 * button. A press only logs, and each release deactivates the assigned Music2 object.
 */
using UnityEngine;
using Vuforia;

public class VirtualButtonMusicStop : MonoBehaviour,IVirtualButtonEventHandler {
	public GameObject Music2;
	GameObject vButtonObject2;

	// Use this for initialization
	void Start () {
		vButtonObject2 = GameObject.Find("StopMusicButton");
		vButtonObject2.GetComponent<VirtualButtonBehaviour> ().RegisterEventHandler (this);
	}

	public void OnButtonPressed(VirtualButtonAbstractBehaviour vb)
	{Debug.Log("PlayMusic");}

	public void OnButtonReleased(VirtualButtonAbstractBehaviour vb)

	{	  Debug.Log("StopPlayMusicReleased");
		  Music2.SetActive(false);}
}
