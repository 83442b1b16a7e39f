/*
 * Shows the first child and enables the collider only if a saved picture named by names exists.
 */
using UnityEngine;
using System.IO;
public class should_show : MonoBehaviour {
	public string names;
	public float smoke_scale = 0;
	public bool isShow = false;
	GameObject child;
	// Use this for initialization
	void Awake () {
		// This is checked once in Awake, so a picture saved later takes effect only when the
		// object is created again.
		string path = Application.persistentDataPath +"/_pic/" + names + ".png";
		if (!File.Exists (path)) {
			transform.GetChild (0).gameObject.SetActive (false);
			if (this.transform.GetComponent<BoxCollider>() != null) {
				this.transform.GetComponent<BoxCollider> ().enabled = false;
			}
		} else {
			transform.GetChild (0).gameObject.SetActive (true);
			if (this.transform.GetComponent<BoxCollider>() != null) {
				this.transform.GetComponent<BoxCollider> ().enabled = true;
			}
		}

	}

	// Update is called once per frame
	void Update () {
	}
}
