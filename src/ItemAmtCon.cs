/*
 * An item that plays an effect while being held. While its parent is a TouchManage or HandControl,
 * it sets the child animator's "Change", plays the sound once and plays particles. Otherwise it
 * clears them. Ray casting and camera moves follow the base Item fields.
 */
using UnityEngine;

public class ItemAmtCon : Item {
	public AudioSource As;
	public Animator ChildAnima;
	public ParticleSystem ps;
	bool isplay = true;
	void Update () {
		// This casts a ray once, the first frame the position control reports no change.
		if (ItemPosControl != null && isFirst == false && ItemPosControl.GetBoolChange() == false) {
			isFirst = true;
			ShootRay ();
		}
		if (loadInfo != null) {
			if (transform.parent != null) {
				if (transform.parent.GetComponent<TouchManage> () || transform.parent.GetComponent<HandControl> ()) {
					ChildAnima.SetBool ("Change", true);
					// isplay limits the sound to one play per pickup and is re-armed whenever the
					// item is not held.
					if (As != null && isplay == true) {
						As.Play ();
						isplay = false;
					}
					if (ps != null) {
						ps.Play ();							
					}
				} else {
					ChildAnima.SetBool ("Change", false);
					isplay = true;
					if (ps != null) {
						ps.Stop ();
					}
				}
			} else {
				ChildAnima.SetBool ("Change", false);
				isplay = true;
				if (ps != null) {
					ps.Stop ();
				}
			}

		}
		if (hold) {
			ShootRay ();
			CameraMove ();
		} else if (ShootedObj != null) {
			MainExecute (ShootedObj.tag);
		}

		ItemPo = transform.position;


	}

	/// <summary>
	/// Clicking only flips the child animator's "Change" bool.
	/// </summary>
	public override void ItemClick() {
		Debug.Log ("xxx");
		if (ChildAnima != null) {
			ChildAnima.SetBool ("Change", !ChildAnima.GetBool ("Change"));
		}
	}
}
