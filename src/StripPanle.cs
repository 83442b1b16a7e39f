/*
 * Shows the Strip object and enables this object's Animator after a delay counted from Start. The
 * delay is loginSet.WaitTime plus 3 seconds the first time, and 1 second once any StripPanle has
 * been destroyed, through the static flag set in OnDestroy.
 */
using UnityEngine;

public class StripPanle : MonoBehaviour {

    public GameObject Strip;//选择界面

   private float curTime;

   private static bool isFrist1 = false;
	void Start () {
        curTime = 0f;
	}
	
	void Update () {
        curTime += Time.deltaTime;
        
        if (isFrist1 == false)
        {
            if (curTime >= loginSet.WaitTime + 3f)//视频结束后延时加载页面
            {
                Strip.SetActive(true);
                GetComponent<Animator>().enabled = true;
            }          
        }
        else
        {
            if (curTime >= 1f)
            {
                Strip.SetActive(true);
                GetComponent<Animator>().enabled = true;
            }          
        }     
    }

    void OnDestroy()
    {
        if (isFrist1 == false)
        {
            isFrist1 = true;
        }
    }
 
}
