/*
 * Start shows only the prefab at selection; NextFab hides it and shows the next, wrapping from
 * last to first.
 */
using UnityEngine;

public class SelectPrefab : MonoBehaviour {
	public GameObject[] Prefabs;
	public int selection;

	void Start () {
		for (int i = 0; i < Prefabs.Length; i++)
			Prefabs[i].SetActive (i == selection);
	}

	public void NextFab () {
		Prefabs[selection].SetActive (false);
		selection = (selection + 1) % Prefabs.Length;
		Prefabs[selection].SetActive (true);
	}
}
