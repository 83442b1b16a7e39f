/*
 * Shows a dialog after a delay. PutText starts a coroutine that waits WaitTime seconds and picks a
 * target: child when it is set, otherwise this object. It then calls show on the target's
 * show_dialog, plays the target's 发音文件 and clears isFirst.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ClickPut : MonoBehaviour {
    public GameObject child;
    public float WaitTime = 0;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void PutText(bool AudioRule = false)
    {
        // Each call starts its own coroutine, so several quick calls each produce a delayed show.
        StartCoroutine(iePut(AudioRule));
    }

    IEnumerator iePut(bool AudioRule = false)
    {
        yield return new WaitForSeconds(WaitTime);
        // If child is set but has no show_dialog, nothing happens; this object is used only when
        // child is null.
        if (child != null)
        {
            if (child.GetComponent<show_dialog>() != null)
            {
                child.GetComponent<show_dialog>().show(AudioRule);
                // StaticObjGet's 发音文件 is used when that component is present; otherwise the object
                // must carry an ObjectGetInfo, or the lookup throws a NullReferenceException.
                if (child.GetComponent<StaticObjGet>() != null)
                    child.GetComponent<show_dialog>().PlaySetAudio(child.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
                else
                    child.GetComponent<show_dialog>().PlaySetAudio(child.GetComponent<ObjectGetInfo>().ItemLoadInfo.发音文件);
                child.GetComponent<show_dialog>().isFirst = false;
            }

        }
        else if (GetComponent<show_dialog>() != null)
        {
            GetComponent<show_dialog>().show(AudioRule);
            if (GetComponent<StaticObjGet>() != null)
                GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            else
                GetComponent<show_dialog>().PlaySetAudio(GetComponent<ObjectGetInfo>().ItemLoadInfo.发音文件);
            GetComponent<show_dialog>().isFirst = false;
        }
    }
}
