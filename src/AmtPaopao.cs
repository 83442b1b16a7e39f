/*
 * On click, forwards the click to the pp02 found on this object or its children, fires the
 * Animator's turn trigger and plays AudioS. One frame later it shows this object's dialog and
 * plays its StaticObjGet sound.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;
using System.Collections.Generic;

public class AmtPaopao : AnimationControl
{

    public override void ani_play()
    {
        GetComponentInChildren<pp02>().myClick();
        Anima.SetTrigger("turn");
        AudioS.Play();
        StartCoroutine(PutText());
    }
IEnumerator PutText()
    {
        
        yield return new WaitForSeconds(0f);
        if (GetComponent<show_dialog>() != null)
        {
            GetComponent<show_dialog>().show(false);
            GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            GetComponent<show_dialog>().isFirst = false;
        }
    }
}
