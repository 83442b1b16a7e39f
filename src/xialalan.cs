/*
 * Switches a drop-down between two states. Each state swaps which button and image are active and
 * fires the animator's "turn" trigger. It also shows or hides ObjV and ObjH together.
 */
using UnityEngine;
using UnityEngine.UI;

public class xialalan : MonoBehaviour {
	public Button bt1;
	public Button bt2;
	public Image image1;
	public Image image2;
	public GameObject ObjV;
	public GameObject ObjH;

	Animator am;
	// Use this for initialization
	void Start () {
		am = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ShowImage() {
		bt1.enabled = false;
		bt2.enabled = true;	
		image1.enabled = false;
		image2.enabled = true;
		// Both directions use the same trigger, so the animator must alternate states on it.
		am.SetTrigger ("turn");
	}
	public void HideImage() {
		bt1.enabled = true;
		bt2.enabled = false;	
		image1.enabled = true;
		image2.enabled = false;
		am.SetTrigger ("turn");

	}

	public void OpenObj() {
		ObjV.SetActive (true);
		ObjH.SetActive (true);
	}
	public void CloseObj() {
		ObjV.SetActive (false);
		ObjH.SetActive (false);
	}
}
