/*
 * Holds an attached object at a head anchor. It pins the first child to the anchor's origin and
 * rotation each frame. It also re-enables the collider once no child remains.
 */
using UnityEngine;

public class head_con : MonoBehaviour {
	public BoxCollider collider;
	public GameObject parent;
	// Use this for initialization
	void Start () {
		collider = GetComponent<BoxCollider> ();
	}

	// Update is called once per frame
	void Update () {
		if (collider.enabled == false && transform.childCount == 0) {
			collider.enabled = true;
		}
		if (transform.childCount != 0) {
			transform.GetChild (0).transform.localPosition = Vector3.zero;
			transform.GetChild (0).transform.localRotation = Quaternion.identity;
		}

	}

	public Vector3 GetLocalPos() {
		// This is a world-space offset from parent and does not account for its rotation or scale.
		return transform.position - parent.transform.position;
	}
}
