/*
 * Moves the object from p1 to p2 once SetIsGo(true) is called, playing the particle effect during
 * the trip. It then waits reTime and fires the "return" trigger on the parent's Animator. isGo and
 * isEnd form two phases that share curTime.
 */
using UnityEngine;

public class PianPaoGo : MonoBehaviour {
    //物体游走的开始点和结束点
    public Transform p1;
    public Transform p2;
    //判断物体状态
    bool isGo;
    bool isEnd;
    //游走时候的粒子特效
    public GameObject ps;
    public GameObject parent;
    //游走的时间
    public float MainTime;
    //游走之后回到屏幕外的时间
    public float reTime;
    //游走的当前时间
    float curTime;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (isGo == true)
        {
            if (ps.GetComponent<ParticleSystem>().isPlaying == false)
            {
                ps.GetComponent<ParticleSystem>().Play();
            }
            curTime += Time.deltaTime;
            //设置游走的时间，使枕头插值运动从一个点到另一个点
            if (curTime < MainTime)
            {
                // curTime/MainTime runs from 0 to just under 1, so the last step can land slightly
                // short of p2.
                transform.localPosition = Vector3.Lerp(p1.localPosition, p2.localPosition, curTime / MainTime);
            }
            else
            {
                //结束游走，暂停粒子特效
                curTime = 0;
                ps.GetComponent<ParticleSystem>().Stop();
                isGo = false;
                isEnd = true;
            }
        }
        //当枕头走到指定位置之后播放退回动画
        if (isEnd == true)
        {
            curTime += Time.deltaTime;
            if (curTime >= reTime)
            {
                parent.GetComponent<Animator>().SetTrigger("return");
                isEnd = false;
                curTime = 0;
            }
        }
    }

    /// <summary>
    /// 这个函数时动画事件函数，在枕头到最高点之后开始运动
    /// </summary>
    /// <param name="isTrue"></param>
    public void SetIsGo(bool isTrue)
    {
        isGo = isTrue;
    }
}
