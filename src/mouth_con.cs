/*
 * Controls a mouth that can eat or drink. Each action spawns obs at the mouth and plays its sound.
 * The collider turns on 1.5 s after each enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mouth_con : MonoBehaviour {
	public AudioSource audiosource;
	public AudioClip[] clips;
	public GameObject obs;
	public BoxCollider box;
	// Use this for initialization
	void Start () {
		audiosource = GetComponent<AudioSource> ();
		box = GetComponent<BoxCollider>();
		box.enabled = false;
	}
	void OnEnable () {
		// On first enable this runs before Start, but the 1.5 s wait means box is already set when
		// it is used.
		StartCoroutine (OpenBox ());
	}
	// Update is called once per frame
	void Update () {
		
	}

	public void eat_audio() {
		// obs is parented to the mouth and placed at its origin.
		GameObject Obj = GameObject.Instantiate (obs, transform);
		Obj.transform.localPosition = Vector3.zero;
		// clips[0] is eating and clips[1] is drinking.
		audiosource.PlayOneShot (clips [0]);
	}
	public void drink_audio() {
		GameObject Obj = GameObject.Instantiate (obs, transform);
		Obj.transform.localPosition = Vector3.zero;
		audiosource.PlayOneShot (clips [1]);

	}

	IEnumerator OpenBox() {
		yield return new WaitForSeconds (1.5f);
		box.enabled = true;
	}
}
