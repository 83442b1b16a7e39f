/*
 * Reacts to objects placed as its children. It re-enables its collider once it has no children,
 * sets the Animator's Run flag while exactly one child is present, and on each change in child
 * count makes child's show_dialog show and play its 发音文件 sound.
 */
using UnityEngine;

public class YaoyiPlaceCon : MonoBehaviour{
    public Animator anim;
    public GameObject child;
    public int lastChildCnt;

	private BoxCollider boxc;
	// Use this for initialization
	void Start () {
		boxc = GetComponent<BoxCollider>();
        lastChildCnt = 0;
	}
	
	// Update is called once per frame
	void Update () {

        if (boxc.enabled == false && gameObject.transform.childCount == 0)
        {
            boxc.enabled = true;
        }

        if (transform.childCount == 1)
        {
            anim.SetBool("Run", true);
        }
        else
        {
            anim.SetBool("Run", false);
        }

        // Comparing against lastChildCnt makes the dialog and sound fire once per change rather
        // than every frame.
        if (child != null && transform.childCount != lastChildCnt)
        {
            lastChildCnt = transform.childCount;
            if (child.GetComponent<show_dialog>() != null)
            {
                child.GetComponent<show_dialog>().show(false);
                
                child.GetComponent<show_dialog>().PlaySetAudio(child.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
                child.GetComponent<show_dialog>().isFirst = false;
            }
        }
	}
}
