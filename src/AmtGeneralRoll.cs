/*
 * Plays optional audio, fires "turn" when an Animator exists and switches the collider off until
 * collider_back runs after back_time. It then shows the dialog after WaitTime, using child's
 * show_dialog when child is set. WaitTime is recomputed on every call, so any Inspector value is
 * overwritten.
 */
using UnityEngine;
using System.Collections;

public class AmtGeneralRoll : AnimationControl
{
    public float back_time;
    public float WaitTime;
    public GameObject child;

    public override void ani_play()
    {
        // The reset makes the dialog delay 0 without an Animator and 0.5 seconds with one.
        WaitTime = 0;
        if (AudioS != null)
        {
            AudioS.Play();
        }


        if (Anima != null)
        {
            Anima.SetTrigger("turn");

            // Right after the reset this test always passes, so WaitTime becomes 0.5.
            if (WaitTime < 0.1f)
            {
                WaitTime = 0.5f;
            }
        }


        BoxC.enabled = false;
        Invoke("collider_back", back_time);
        StartCoroutine(PutText());
    }


    /// <summary>
    /// PutText is public and reads WaitTime when it first runs, so a direct call uses whatever
    /// value ani_play last set.
    /// </summary>
    public IEnumerator PutText()   // 一定程度 协程实现等待功能
    {
        yield return new WaitForSeconds(WaitTime);// 延迟0.5秒

        if (child != null)
        {

            if (child.GetComponent<show_dialog>() != null) // 只有包含此脚本的可以播放
            {
                child.GetComponent<show_dialog>().show(false);
                child.GetComponent<show_dialog>().PlaySetAudio(child.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
                child.GetComponent<show_dialog>().isFirst = false;
            }
        }
        else
        {

            if (GetComponent<show_dialog>() != null) // 只有包含此脚本的可以播放
            {
                GetComponent<show_dialog>().show(false);
                GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
                GetComponent<show_dialog>().isFirst = false;
            }
        }
    }
}
