using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public class Place_con : MonoBehaviour {
	public BoxCollider collider;
	public GameObject objs;
	public GameObject child;
	private int lastChildCnt;
	// Use this for initialization
	void Start () {
		collider = GetComponent<BoxCollider> ();
		lastChildCnt = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Plays the pronunciation only when the child count changes to a nonzero value.
		if (child!=null && this.transform.childCount != lastChildCnt && this.transform.childCount!= 0) {
			lastChildCnt = this.transform.childCount;
			if (child.GetComponent<show_dialog> () != null) {
				child.GetComponent<show_dialog> ().show (false);
				child.GetComponent<show_dialog> ().PlaySetAudio (child.GetComponent<StaticObjGet> ().StaticLoadInfo.发音文件);
				child.GetComponent<show_dialog>().isFirst = false;
			}
		}
		// An emptied slot is a change too, so the next item put back is spoken.
		if (this.transform.childCount == 0) {
			lastChildCnt = 0;
		}
		// The collider is turned back on once the slot is empty.
		if(!collider.enabled && this.gameObject.transform.childCount == 0)
		{
			collider.enabled = true;
		}
		// The marker is shown only while the slot holds a child.
		if (objs != null) {
			if (this.transform.childCount != 0) {
				objs.SetActive(true);
			}
			else {
				objs.SetActive(false);
			}
		}
	}
	
}
