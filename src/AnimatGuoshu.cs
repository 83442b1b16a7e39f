/*
 * On click, plays the sound, shows this object's dialog and plays its StaticObjGet sound. It then
 * runs `guoshu`, which passes a click on to `guozi` once and plays the Spine click animation.
 * During that animation this object's collider is off for 4 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;

public class AnimatGuoshu : AnimationControl {

    public GameObject guozi;
    public override void ani_play()
    {   
        if (AudioS != null)
        {
            AudioS.Play();
        }
        if (GetComponent<show_dialog>() != null)
        {
            GetComponent<show_dialog>().show(false);
            GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            GetComponent<show_dialog>().isFirst = false;
        }
        if (GetComponent<show_dialog>() != null)
        {
            GetComponent<show_dialog>().show(false);
            GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            GetComponent<show_dialog>().isFirst = false;
        }
        StartCoroutine(guoshu());
    }
    public IEnumerator guoshu()
    {
        SkeletonAnimation spine_ani = GetComponent<SkeletonAnimation>();
        // `guozi` gets its collider enabled and its `ShootRay` called, then the reference is
        // cleared. This hand-off happens only on the first click.
        if (guozi!=null)
        {
            guozi.GetComponent<BoxCollider>().enabled = true;
            guozi.GetComponent<Item>().ShootRay();
            guozi = null;
        }
        BoxCollider collider = GetComponent<BoxCollider>();
        collider.enabled = false;
        // Track 0 plays click once without looping, replacing whatever that track was playing.
        spine_ani.state.SetAnimation(0, "click", false);
        yield return new WaitForSeconds(4f);
        collider.enabled = true;
    }
}
