/*
 * Handles the Escape key, which Unity also reports for the Android back button: with no overlay
 * open it hides UITouch and shows QuitBt, and while Quit is active it swaps them back.
 */
using UnityEngine;

public class QuitBtCon : MonoBehaviour
{

    public GameObject QuitBt;//关闭按钮
    public GameObject UITouch; //点击按钮
    public GameObject obs;      //家长模式第一页
    public GameObject zhezhao1; //遮罩button
    public GameObject zhezhao2; //遮罩button
    public GameObject parentObj;//图片按钮讲解
    public GameObject parents;  //底部弹出
    public GameObject Quit; //退出
    /// <summary>
    /// Set true at Start; ParentClick clears it when it moves to the next page.
    /// </summary>
    public static bool MainUILevel;
    // Use this for initialization
    void Start()
    {
        MainUILevel = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Every listed panel, and the static OpenScroll.MainScroll, must be off for the quit
            // prompt to appear.
            if (!zhezhao1.activeSelf && !zhezhao2.activeSelf && !obs.activeSelf && !OpenScroll.MainScroll && !parentObj.activeSelf && !parents.activeSelf && !Quit.activeSelf)
            {
                UITouch.SetActive(false);
                QuitBt.SetActive(true);
            }
            else if(Quit.activeSelf)
            {
                UITouch.SetActive(true);
                QuitBt.SetActive(false);
            }
        }
    }
}
