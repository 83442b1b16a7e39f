/*
 * Plays optional audio and a "turn" trigger, switches the collider off for back_time and shows the
 * Text object's dialog at once. Eggs are spawned separately by InsEgg from an animation event, and
 * a queue caps how many stay alive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AmtMuji : AnimationControl
{
    public float back_time;
    public float WaitTime;
    public GameObject Text;
    public GameObject Egg;
    public GameObject Pos;

    /// <summary>
    /// 7 is only the starting capacity; InsEgg enforces the real limit.
    /// </summary>
    protected Queue<GameObject> li = new Queue<GameObject>(7);

    public override void ani_play()
    {
        WaitTime = 0;
        if (AudioS != null)
        {
            AudioS.Play();
        }


        if (Anima != null)
        {
            Anima.SetTrigger("turn");

            if (WaitTime < 0.1f)
            {
                WaitTime = 0.6f;
            }
        }


        BoxC.enabled = false;
        Invoke("collider_back", back_time);

        if (Text != null && Text.GetComponent<show_dialog>() != null) // 只有包含此脚本的可以播放
        {
            Text.GetComponent<show_dialog>().show(false);
            Text.GetComponent<show_dialog>().PlaySetAudio(Text.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            Text.GetComponent<show_dialog>().isFirst = false;
        }


    }

    public void InsEgg()    // 这个函数被动画调用  在脚本中调用速度过快
    {
        GameObject obj = GameObject.Instantiate(Egg);
        li.Enqueue(obj);

        obj.transform.position = Pos.transform.position;
        // The check runs after the enqueue, so at most 6 eggs remain. After 10 calls, eggs 1 to 4
        // have been destroyed and eggs 5 to 10 remain.
        if (li.Count >= 7)
        {
            GameObject.Destroy(li.Dequeue());
        }
    }
}
