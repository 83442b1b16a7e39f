/*
 * Runs the start button of a login screen. The button's Animator, Image and Button are switched on
 * after a delay. Clicking fires "go" and, half a second later, change_scene picks the route. If
 * AR_Login.json exists, its '?'-separated entries set flags in testhttp.jihuoArr and MainScene is
 * loaded through the Loading scene. Otherwise GoScene checks the clock and either sets all flags
 * or starts a purchase check through Testhttp1.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class bucon : MonoBehaviour {

    /// <summary>
    /// Seconds since Start, added up in Update and compared only against the reveal thresholds.
    /// </summary>
    float curTime;                // 控制界面显示的动词、按钮
    public GameObject[] uiObj;
    public string LoginName;
    /// <summary>
    /// Static, so it outlives this object. OnDestroy sets it, and later instances then take the
    /// one-second path.
    /// </summary>
    public static bool isFrist2;
    public static bool isTrue = false;

    // Use this for initialization
    void Start () {
        curTime = 0;
    }
	
	// Update is called once per frame
	void Update () {
        curTime += Time.deltaTime;

        // The first visit waits loginSet.WaitTime plus 3 seconds, which is 10 with WaitTime's
        // starting value of 7. Later visits wait 1 second.
        if (isFrist2 == false)
        {
            if (curTime >= loginSet.WaitTime + 3.0f) // 显示动词、按钮
            {
                GetComponent<Animator>().enabled = true;
                GetComponent<Image>().enabled = true;
                GetComponent<Button>().enabled = true;
            }
        }
        else
        {
            if (curTime >= 1f) // 显示动词、按钮
            {
                GetComponent<Animator>().enabled = true;
                GetComponent<Image>().enabled = true;
                GetComponent<Button>().enabled = true;
            }
        }

    }

    public void click()
    {
        GetComponent<Animator>().SetTrigger("go");
        ChangeCamera.closePanel = true;
        // Zeroing the static loginSet.WaitTime makes later loginSet instances show their content
        // on their first frame.
        loginSet.WaitTime = 0.0f;
       Invoke("change_scene", 0.5f);   //动画渐变完成
    }

    void change_scene()
    {
        GC.Collect();
        PublicStaticTime.isFirstStartTimeScene = false;
        PublicStaticTime.isButton = false;
        // Only whether the file exists picks the branch, and only its first line is read.
        if (File.Exists(Application.persistentDataPath + "/AR_Login.json")==true)
        {
            StreamReader sr = new StreamReader(Application.persistentDataPath + "/AR_Login.json");
            LoginName = sr.ReadLine();
            sr.Close();

            // The piece after the last '?' is skipped, and the third character of each entry picks
            // the flag. For "xxA?xxC?" the pieces are "xxA", "xxC" and "", so flags 0 and 2 are
            // set. Each entry must be at least three characters long, or Substring throws.
            string[] LoadStr = LoginName.Split('?');
            for (int i = 0; i < LoadStr.Length - 1; i++)
            {
                string jihuo = LoadStr[i].Substring(2, 1);
           
                if(jihuo=="A")
                {
                    testhttp.jihuoArr[0] = global::jihuo.A;
                }
                if (jihuo == "B")
                {
                    testhttp.jihuoArr[1] = global::jihuo.B;
                }
                if (jihuo == "C")
                {
                    testhttp.jihuoArr[2] = global::jihuo.C;
                }
            } 


            Global.GetInstance().LoadName = "MainScene";
            SceneManager.LoadScene("Loading");
            // Static record of whether the saved login file was found.
            isTrue = true;
        } 
        else
        {
            isTrue = false;
            GoScene();
        }    
    }



    /// <summary>
    /// Compares the current local year, month, day and hour with a fixed cutoff. Before it, all
    /// three flags are set and MainScene loads. At or after it, ActionProduct runs and
    /// Testhttp1.isbutton is set to true.
    /// </summary>
    public void GoScene()
    {
        if (System.DateTime.Now.Year <2018)
        {
            WriteData();
            Global.GetInstance().LoadName = "MainScene";
            SceneManager.LoadScene("Loading");
        }
        else if (System.DateTime.Now.Year ==2018)
        {
            if (System.DateTime.Now.Month < 1)
            {
                WriteData();
                Global.GetInstance().LoadName = "MainScene";
                SceneManager.LoadScene("Loading");
            }
            else if (System.DateTime.Now.Month == 1)
            {
                if (System.DateTime.Now.Day < 24)
                {
                    WriteData();
                    Global.GetInstance().LoadName = "MainScene";
                    SceneManager.LoadScene("Loading");
                }
                else if (System.DateTime.Now.Day == 24)
                {
                    if (System.DateTime.Now.Hour < 12)
                    {
                        WriteData();
                        Global.GetInstance().LoadName = "MainScene";
                        SceneManager.LoadScene("Loading");
                    }
                    else
                    {
                        ActionProduct();
                        GetComponent<Testhttp1>().isbutton = true;
                       
                    }
                }
                else
                {
                    ActionProduct();
                    GetComponent<Testhttp1>().isbutton = true;
                }
            }
            else
            {
                ActionProduct();
                GetComponent<Testhttp1>().isbutton = true;

            }
        }
        else
        {
            ActionProduct();
            GetComponent<Testhttp1>().isbutton = true;
        }
    
    }

    public void WriteData()
    {
      
        testhttp.jihuoArr[0] = global::jihuo.A;
        testhttp.jihuoArr[1] = global::jihuo.B;
        testhttp.jihuoArr[2] = global::jihuo.C;
       
    }


    //去检查是否购买了产品
    public void ActionProduct()
    {
        // The coroutine runs on this MonoBehaviour, so Unity stops it if this object is destroyed
        // or deactivated.
        StartCoroutine(GetComponent<Testhttp1>().TwoCheckByProduct(FileStartCreate.ProductName));   
    }


    void OnDestroy()
    {
        if(isFrist2==false)
        {
            isFrist2=true;
        }
    
    }          
}
