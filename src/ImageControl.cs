/*
 * Cycles a UI Image through three sprites with LeftBt and RightBt and passes each new index to
 * setcon.setObj on ConObj. CloseBt shows MyTouch and hides parentobj 0.3 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageControl : MonoBehaviour
{

    public GameObject parentobj;
    public GameObject ConObj;
    /// <summary>
    /// Static, so all instances share one index, and Start resets it to 0. sprs must hold at least
    /// three sprites.
    /// </summary>
    public static int curNum;
    public GameObject MyTouch;
    public Sprite[] sprs = new Sprite[3];

    // Use this for initialization
    void Start()
    {
        curNum = 0;
        GetComponent<Image>().sprite = sprs[curNum];
        ConObj.GetComponent<setcon>().setObj(curNum);
    }

    // Update is called once per frame
    void Update()
    {
      

      

    }


    public void LeftBt()
    {
        // The index wraps: LeftBt at 0 goes to 2, and RightBt at 2 goes to 0.
        if(curNum == 0)
        {
            curNum = 2;
        }
        else
        {
            curNum--;
        }
        GetComponent<Image>().sprite = sprs[curNum];
        ConObj.GetComponent<setcon>().setObj(curNum);
    }

    public void RightBt()
    {
        if(curNum == 2)
        {
            curNum = 0;
        }
        else
        {
            curNum++;
        }
        GetComponent<Image>().sprite = sprs[curNum];
        ConObj.GetComponent<setcon>().setObj(curNum);
    }

    public void CloseBt()
    {
        Invoke("InvokeClose", 0.3f);
    }


    public void InvokeClose()
    {
        MyTouch.SetActive(true);
        parentobj.SetActive(false);
    }


}
