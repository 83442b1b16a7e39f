/*
 * Base for clickable objects that show a dialog and play a sound; subclasses implement show,
 * PlaySetAudio and Hide. ChinaOrEnglish sets Type from the language being taught. WaitSet keeps
 * isPlay true until the source on ShootAudio stops playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 点击物体时显示对话框并播放发音；CharDiag 是放在物体上的实现
/// </summary>
public abstract class show_dialog : MonoBehaviour
{
    //已播放过，调用者在 show 和 PlaySetAudio 之后清除
    public bool isFirst;
    //物体正被按住时对话框不关闭
    public bool touch;
    //对话框关闭时清除它的 had_dialog
    public GameObject some_bulid;
    //角色的第几种语音：0 第一次点击，1 第二次点击，2 拿起
    public int PlayerType;

    protected bool isPoint;
    //音频正在播放
    protected bool isPlay;
    protected GameObject dialog;
    protected Queue<GameObject> ques = new Queue<GameObject>();
    protected BoxCollider BOXC;
    //对话框预制体为 "Dis" + Type，每种教学语言一个
    protected string Type;

    public abstract void show(bool AudioRule = false);
    public abstract void PlaySetAudio(string FileName);
    public abstract void Hide();

    protected void ChinaOrEnglish()
    {
        // Drops the leading b of the enum name, so bEnglish gives English.
        Type = FileStartCreate.languageGoEductaion.ToString().Substring(1);
    }

    protected void WaitSet()
    {
        isPlay = true;
        StartCoroutine(WaitPlay());
    }

    IEnumerator WaitPlay()
    {
        AudioSource source = GameObject.Find("ShootAudio").GetComponent<AudioSource>();
        // The first check runs at once inside StartCoroutine, so if nothing is playing yet, isPlay
        // clears in the same frame.
        while (source.isPlaying)
        {
            yield return null;
        }
        isPlay = false;
    }
}
