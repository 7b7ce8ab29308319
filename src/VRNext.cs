/*
 * Registers with a Vuforia virtual button in Start. A press only logs, and each release advances
 * to the next prefab through the SelectPrefab component on ImageTarget.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public class VRNext : MonoBehaviour, IVirtualButtonEventHandler {
	public GameObject vButtonNextObject;
	public int Select;

	void Start () {
		vButtonNextObject.GetComponent<VirtualButtonBehaviour> ().RegisterEventHandler (this);
	}

	public void OnButtonPressed (VirtualButtonAbstractBehaviour vb) {
		Debug.Log ("Следующая сцена");}

	public void OnButtonReleased (VirtualButtonAbstractBehaviour vb) {
		// This needs a scene object named ImageTarget carrying SelectPrefab, and it is looked up
		// again on every release.
		GameObject.Find ("ImageTarget").GetComponent<SelectPrefab>().NextFab ();
	}

	// Update is called once per frame
	void Update () {
		
	}
}
