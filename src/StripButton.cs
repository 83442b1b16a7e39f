/*
 * Controls a start menu. Two click handlers toggle an Animator bool and swap which buttons are
 * interactive. Four methods open and close the language and mode panels, disabling the touch
 * handler on touchGame and the QuitBtCon while a panel is open. Closing the language panel also
 * reads a saved file to decide whether SelectmoshiPanel.isSecondary is set.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using Vuforia;
using System.IO;

public class StripButton : MonoBehaviour {

    public Animator an;
    public Button bt1;
    public Button bt2;
    public Button bt3;
    public Button bt4;
    public Button bt5;
    public Button bt6;
    public Button Bt1;
    public Button Bt2;

    public GameObject selectlanguagePanel;//选择语言面板
    public GameObject selectmoshiPanel;//选择模式面板
    public GameObject touchGame;

    public   QuitBtCon qb;

    public   bool istrue = true;//是否关闭加载页面
    public   static   bool isfirst = true;//第一次加载游戏

    private string Loadsr;
	void Start () {
    
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))//Esc返回
        {
            if (selectlanguagePanel.activeSelf)
            {
                // Both checks run, so one Escape press closes whichever of the two panels is open,
                // or both.
                SelectFade();
            }

            if (selectmoshiPanel.activeSelf)
            {
                SelectmoshiFade();
            }        
        }
	}

    public void Click1()//第一次点击start
    {
        // istrue gates the two clicks: Click1 acts only while it is true and Click2 only while it
        // is false, so repeated clicks on one button do nothing.
        if (istrue == true)
        {
            an.SetBool("go", true);
            istrue = false;
            bt2.enabled = true;
            bt3.enabled = true;
            bt4.enabled = true;
            bt5.enabled = true;
            bt6.enabled = true;
            bt1.enabled = false;
            // Hides bt1's image as well as disabling the button. GetComponentInChildren also
            // searches bt1's own object first.
            bt1.GetComponentInChildren<Image>().enabled = false;
        }
    }

    public void Click2()//第二点击开始
    {
        if (istrue == false)
        {
            an.SetBool("go", false);
            istrue = true;
            bt1.enabled = true;
            bt1.GetComponentInChildren<Image>().enabled = true;
            bt3.enabled = false;
            bt4.enabled = false;
            bt5.enabled = false;
            bt6.enabled = false;
            bt2.enabled = false;
        }
    }

    public void SelectShow()//语言显示
    {
        touchGame.GetComponent<UITouchManage>().enabled = false;
        selectlanguagePanel.SetActive(true);
        qb.enabled = false;
    }

    public void SelectFade()//语言隐藏
    {
        selectlanguagePanel.SetActive(false);
        touchGame.GetComponent<UITouchManage>().enabled = true;
        qb.enabled = true;
        // Only the first line of the file is read. A first line other than TrueSelectModel, or no
        // file at all, sets the static SelectmoshiPanel.isSecondary to true, and nothing here sets
        // it back to false.
        if (File.Exists(Application.persistentDataPath + "/SelectModel_Login.json"))//读存储数组
        {
            StreamReader sr = new StreamReader(Application.persistentDataPath + "/SelectModel_Login.json");
            Loadsr = sr.ReadLine();
            sr.Close();
            if (Loadsr != "TrueSelectModel")
            {
                SelectmoshiPanel.isSecondary = true;
            }
        }
        else
        {
            SelectmoshiPanel.isSecondary = true;
        }         
    }

    public void SelectmoshiShow()//模式显示
    {
        qb.enabled = false;
        touchGame.GetComponent<UITouchManage>().enabled = false;
        selectmoshiPanel.SetActive(true);
    }

    public void SelectmoshiFade()//模式隐藏
    {
        touchGame.GetComponent<UITouchManage>().enabled = true;
        selectmoshiPanel.SetActive(false);
        qb.enabled = true;
    }
}
