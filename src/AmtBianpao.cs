/*
 * Plays optional audio, fires the Animator's "run" trigger, sets the child PianPaoGo going and
 * switches the collider off. The collider stays off until the inherited collider_back is invoked
 * back_time seconds later. A coroutine shows the dialog and its sound after 1.6 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AmtBianpao : AnimationControl
{
    public float back_time;
    public override void ani_play()
    {
        if (AudioS != null)
        {
            AudioS.Play();
        }
        Anima.SetTrigger("run"); // 启动动画
        GetComponentInChildren<PianPaoGo>().SetIsGo(true);
        BoxC.enabled = false;
        Invoke("collider_back", back_time); // 根据播放 动画时间 延迟
        StartCoroutine(PutText());
    }

    IEnumerator PutText()   // 一定程度 协程实现等待功能
    {
        yield return new WaitForSeconds(1.6f);// 延迟1.6秒
        if (GetComponent<show_dialog>() != null) // 只有包含此脚本的可以播放
        {
            GetComponent<show_dialog>().show(false);
            // The object needs StaticObjGet whenever it has show_dialog; its StaticLoadInfo.发音文件
            // is handed to PlaySetAudio.
            GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            GetComponent<show_dialog>().isFirst = false;
        }
    }
}
