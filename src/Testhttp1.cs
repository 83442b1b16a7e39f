/*
 * Checks with a server whether this device is activated for product codes and records each
 * success. `QuistCheck` posts the device id and product name, then reads the message value of the
 * reply. On success it appends a marker to AR_Login.json, fills a slot of `testhttp.jihuoArr` and
 * sets `isvalid` to 1; on failure `isvalid` may become 2. `lianjie` animates a connecting notice
 * in `text1`. `timer2` shows a localized error in `text2`, then re-enables the buttons or loads
 * the main scene. `Handle` ends each check, and `isbutton` and `isTwo` decide whether one check or
 * a batch ending at C is awaited.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.IO;
using Vuforia;

public class Testhttp1 : MonoBehaviour {
    private string macid;
    public string ProductName;
    public bool isCheck;
    public bool isbutton;
    public int isvalid;
    public Text text1;
    public Text text2;
    public Button bt1;
    public Button bt2;
    public jihuoPanel jihuoPanel;
    private bool isSwitch2;
    private bool isSwitch3;
    private string check_url = ServerAddress.Url + "/wai/checkByProduct";
    private string check_url2 = ServerAddress.Url + "/wai/checkByProduct";
    private string start_url = ServerAddress.Url + "/wai/identity";
    /// <summary>
    /// While true, failures before the C check leave `isvalid` unchanged; the C result clears it.
    /// </summary>
    public static bool isTwo = false; //串行激活限制



    void Start()
    {
        isvalid = 0;
    }
    void Update()
    {
    }
    /// <summary>
    /// Starts one check per entry 0.1 s apart without waiting for replies, casting i+1 to jihuo, so
    /// the first entry uses value 1.
    /// </summary>
    public IEnumerator TwoCheckByProduct(List<string> StrList)
    {
        for (int i = 0; i < StrList.Count; i++)
        {
            StartCoroutine(QuistCheck(check_url, StrList[i], (jihuo)(i+1)));
            yield return new WaitForSeconds(0.1f);
        }
    }
    public void OneCheckByProduct(string ProductName, jihuo jihuoID)
    {

        StartCoroutine(QuistCheck(check_url, ProductName, jihuoID));

    }
    //绘本激活code检测
    public IEnumerator QuistCheck(string url, string productname, jihuo jihuoID)
    {
        WWWForm wf = new WWWForm();

        // Platforms other than Android need a GetIphoneID component on an object named
        // GetIdenterty.
        if (Application.platform == RuntimePlatform.Android)
        {
            macid = SystemInfo.deviceUniqueIdentifier;
        }
        else
        {
            GameObject.Find("GetIdenterty").GetComponent<GetIphoneID>().OnClickButton();
            macid = GameObject.Find("GetIdenterty").GetComponent<GetIphoneID>().IphoneID;
        }
        wf.AddField("driver", macid);
        wf.AddField("product", productname);
        // `isSwitch3` keeps a single connecting animation running however many checks are in
        // flight; `reset` clears it.
        if (!isSwitch3)
        {
            StartCoroutine("lianjie");
            isSwitch3 = true;
        }
        WWW getdata = new WWW(url, wf);
        yield return getdata;
        if (getdata.error != null)
        {
            if (!isSwitch2)
            {
                StartCoroutine("timer2");
                isSwitch2 = true;
            }
            // In a batch only the C check may set 2, and only if the A and B slots are still none,
            // meaning neither earlier check succeeded.
            if (isTwo && jihuoID == jihuo.C)//C激活判断
            {
                if (testhttp.jihuoArr[0] == jihuo.none && testhttp.jihuoArr[1] == jihuo.none)
                {
                    isvalid = 2;
                }
                isTwo = false;
            }
            else if(!isTwo)
            {
                isvalid = 2;
            }
            Handle(jihuoID);

        }
        else
        {
            // The reply is split on colon, comma and braces instead of parsed. For
            // {"code":0,"message":"x"} the parts include "message" in quotes, then "x" in quotes,
            // so `temp` picks the quoted value. With no message key, `temp` stays 0.
            string[] s = getdata.text.Split(':', ',', '{', '}');
            int temp = 0;
            print(getdata.text);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == "\"message\"")
                {
                    temp = i + 1;
                    break;
                }
            }

            if (s[temp].Equals("\"设备没有激活\""))
            {
                if (isTwo && jihuoID == jihuo.C)//C激活判断
                {
                    if (testhttp.jihuoArr[0] == jihuo.none && testhttp.jihuoArr[1] == jihuo.none)
                    {
                        isvalid = 2;
                    }
                    isTwo = false;
                }
                else if (!isTwo)
                {
                    isvalid = 2;
                }
                Handle(jihuoID);
            }
            else if (s[temp].Equals("\"请求成功\"")) //如果检测到当前驱动已激活
            {
                // Opened in append mode, so markers from successive successes accumulate; the file
                // is created if missing.
                StreamWriter sw1 = new StreamWriter(Application.persistentDataPath + "/AR_Login.json", true);
                if (jihuoID == jihuo.A)
                {
                    sw1.Write("MTA?");
                    testhttp.jihuoArr[0] = jihuo.A;//蓝箱子
                }
                if (jihuoID == jihuo.B)
                {
                    sw1.Write("MTB?");
                    testhttp.jihuoArr[1] = jihuo.B;//藏宝箱子
                }
                if (jihuoID == jihuo.C)
                {
                    sw1.Write("MTC?");
                    testhttp.jihuoArr[2] = jihuo.C;
                }
                sw1.Close();
                isvalid = 1;
                // Only non-button checks close `jihuoPanel` here; button checks instead leave the
                // scene from `Handle` once C arrives.
                if (!isbutton)
                {
                    if(this.jihuoPanel != null)
                    {
                        this.jihuoPanel.Close();
                    }                 
                }
                Handle(jihuoID);

            }
            else
            {
                if (!isSwitch2)
                {
                    StartCoroutine("timer2");
                    isSwitch2 = true;
                }
                if (isTwo && jihuoID == jihuo.C)//C激活判断
                {
                    if (testhttp.jihuoArr[0] == jihuo.none && testhttp.jihuoArr[1] == jihuo.none)
                    {
                        isvalid = 2;
                    }
                    isTwo = false;
                }
                else if (!isTwo)
                {
                    isvalid = 2;
                }
                Handle(jihuoID);
            }
        }
    }

    /// <summary>
    /// Runs 2 seconds, then restarts itself, until stopped by name. For any language not listed,
    /// `str` stays empty and only dots appear.
    /// </summary>
    public IEnumerator lianjie()
    {
        string str = string.Empty;
        switch (FileStartCreate.language)
        {
            case Language.English:
                str = "connecting to server";
                break;
            case Language.Chinese:
                str = "正在连接服务器";
                break;
            case Language.Spanish:  //西班牙
                str = "Está conectado al servidor";
                break;
            case Language.German:   //德国
                str = "Verbindung zum Server";
                break;
            case Language.French:   //法国
                str = "En cours de connexion au serveur";
                break;
            case Language.Japanese: //日本
                str = "サーバーを接続中です。";
                break;
            case Language.Arabic:   //阿拉伯
                str = "الاتصال بالخادم";
                break;
            case Language.Russian:  //俄罗斯
                str = "В настоящее время соединение серверов";
                break;
            case Language.Thai:     //泰语
                str = "เชื่อมต่อกับเซิร์ฟเวอร์";
                break;
            case Language.Portuguese:   //葡萄牙
                str = "A ligação ao servidor";
                break;
            case Language.Korean:   //韩语
                str = "서버를 연결하다";
                break;
        }
        text1.text = str;
        text1.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        text1.text = str;
        yield return new WaitForSeconds(0.5f);
        text1.text = str + "·";
        yield return new WaitForSeconds(0.5f);
        text1.text = str + "··";
        yield return new WaitForSeconds(0.5f);
        text1.text = str + "···";
        StartCoroutine("lianjie");
    }
    /// <summary>
    /// Counts whole seconds until `timer` exceeds `maxtime`. That is 1 for button checks, so the
    /// error shows after 2 s, and 5 otherwise, after 6 s. One more second later the error is
    /// hidden.
    /// </summary>
    public IEnumerator timer2()
    {
        float timer = 0f;
        int maxtime = 1;
        if (isbutton)
        {
            maxtime = 1;
        }
        else
        {
            maxtime = 5;
        }
        // The condition holds for any reachable count, so only the break ends the loop.
        for (int i = 0; i < i + 1; i++)
        {
            yield return new WaitForSeconds(1f);
            timer++;
            if (timer > maxtime)
            {
                text1.gameObject.SetActive(false);
                text2.gameObject.SetActive(true);
                // `text2` is already shown, so a language not listed keeps whatever text it had.
                switch (FileStartCreate.language)
                {
                    case Language.English:
                        text2.text = "Can not connect to server,please wait and try again";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.Chinese:
                        text2.text = "无法连接服务器，请稍候重试";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.Spanish:  //西班牙
                        text2.text = " No se puede conectar al servidor";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.German:   //德国
                        text2.text = " Verbindung zum Server konnte nicht hergestellt werden";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.French:   //法国
                        text2.text = " Impossible de se connecter ou serveur";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.Japanese: //日本
                        text2.text = " サーバーを接続できませんので、少々お待ちください";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.Arabic:   //阿拉伯
                        text2.text = "غير قادر على الاتصال بالخادم، الرجاء المحاولة مرة أخرى لاحقاً";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.Russian:  //俄罗斯
                        text2.text = "Не удается подключиться сервер, минуточку снова пробовать";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.Thai:     //泰语
                        text2.text = "ไม่สามารถเชื่อมต่อกับเซิร์ฟเวอร์ กรุณาลองใหม่อีกครั้ง";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.Portuguese:   //葡萄牙
                        text2.text = "Servidor não liga, por favor aguarde, raios";
                        text2.gameObject.SetActive(true);
                        break;
                    case Language.Korean:   //韩语
                        text2.text = "서버를 연결 할 수 없 으니, 잠시기다 려 보세요.";
                        text2.gameObject.SetActive(true);
                        break;
                }
                break;
            }
        }
        yield return new WaitForSeconds(1f);
        text2.gameObject.SetActive(false);
        // Clearing both switches lets the next check start a fresh notice and timer.
        reset();
        if (!isbutton)
        {
            OpenMianButton();
        }
        else
        {
            Global.GetInstance().LoadName = "MainScene";
            SceneManager.LoadScene("Loading");
                
            isbutton = false;
        }
        // Stopping `lianjie` ends the connecting animation; stopping `timer2` ends this run, which
        // is finishing anyway.
        StopCoroutine("lianjie");
        StopCoroutine("timer2");
    }
    public void reset()
    {
        isSwitch3 = false;
        isSwitch2 = false;
    }
    public void OpenMianButton()
    {
        bt1.enabled = true;
        bt2.enabled = true;
    }

    /// <summary>
    /// Called after every outcome. Non-button checks re-enable the buttons and stop the notice and
    /// timer, except a batch check other than C while `isTwo` is set. Button checks do nothing
    /// until C, then stop them and load Loading with MainScene stored in `LoadName`.
    /// </summary>
    public void Handle(jihuo jihuoID)
    {
        if (!isbutton)
        {
            OpenMianButton();
        }
        if (isbutton&&jihuoID == jihuo.C)
        {
            reset();
            StopCoroutine("lianjie");
            StopCoroutine("timer2");
            text1.gameObject.SetActive(false);
        }else if (!isbutton)
        {
            if (isTwo && jihuoID == jihuo.C)
            {
                reset();
                StopCoroutine("lianjie");
                StopCoroutine("timer2");
                text1.gameObject.SetActive(false);
                isTwo = false;
            }
            else if(!isTwo)
            {
                reset();
                StopCoroutine("lianjie");
                StopCoroutine("timer2");
                text1.gameObject.SetActive(false);
            }

        }
        if (isbutton && jihuoID == jihuo.C)
        {
            Global.GetInstance().LoadName = "MainScene";
            SceneManager.LoadScene("Loading");
            isbutton = false;
        }
    }
}
