/*
 * Handles activation codes received from Android: onMsgFromAndroid stores the code and runs Test,
 * which accepts one fixed internal code directly and hands any other new code to CodeTestHttp for
 * a server check. That component later sets isDataTrue or isDataFaile here, and Test acts on those
 * flags when it next runs. Success writes the login marker and loads the Loading scene once, and
 * failure marks the state "FALSE". Each call ends by sending isActivity to the Android activity.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 本项目用于请求激活码的相关方法制作
/// </summary>
public class Code : MonoBehaviour {
    public static string driverID;
    public bool isDataTrue;
    public bool isDataFaile;
    public GameObject TestHttpObj;
    Rect screenRect;
    bool isQuit;
    public string LastResult;
    string AllString;
    string QRscan;
    bool shouldEncodeNow;
    bool isChange;
    float alltime;
    string deviceName;
    string isActivity;
    // Use this for initialization
    void Start () {
        isChange = false;         
        driverID = SystemInfo.deviceUniqueIdentifier; 
        LastResult = "www.baidu.com";
        shouldEncodeNow = false;    
    }
    public void Test()
    {
        //调用这个进行激活码的判断
        AllString = LastResult;
        string codeString = @LastResult;
        if (shouldEncodeNow && codeString != null)
        {
            shouldEncodeNow = false;
            // QRscan keeps the last code processed, so a repeated message with the same code is
            // not checked again.
            if (QRscan != LastResult)
            {
                QRscan = LastResult;
                if (LastResult == "INTERNAL_ACTIVATION_CODE")
                {
                    //判断当前激活码是内部激活码
                    isDataTrue = true;
                }
                else
                {
                    //对当前的激活码与服务器上的内容相比对，调用相关的post极开始后续操作
                    TestHttpObj.GetComponent<CodeTestHttp>().CodeName = LastResult;
                    // The check runs asynchronously, so its result is not known when Test returns.
                    TestHttpObj.GetComponent<CodeTestHttp>().isStart = true;
                }
            }
        }
        if (isDataTrue == true)
        {
            // isChange stays true afterwards, so the scene load is started only once.
            if (isChange == false)
            {
                //先把写入激活状态，然后切换场景
                StreamWriter sw = new System.IO.StreamWriter(Application.persistentDataPath + "/AR_Login.json", false);
                sw.Write("TrueLogin");
                sw.Close();
                isActivity = "TRUE";
                StartCoroutine(GoScene());
            }
            isChange = true;
        }
        if (isDataFaile==true)
        {
            isDataFaile = false;
            //调用此关键字使其显示“激活码使用完毕，请联系XX”相关信息
            isActivity = "FALSE";
        }
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");  
        // isActivity is null until a success or failure has been recorded.
        jo.Call("UnityToAndroid", new object[] { isActivity });  
    }
    IEnumerator GoScene()
    {
        Global.GetInstance().LoadName = "01";
        SceneManager.LoadScene("Loading");
        yield return null;
    }
    public void onMsgFromAndroid(string msg)
    {
        LastResult = msg;
        shouldEncodeNow = true;
        Test();
    }
}
