/*
 * Talks to the activation server: Update watches the isStart and isCheck flags and starts the
 * matching coroutine for each set flag, then clears it. QuistPost posts the code, device id and
 * product name. It reports the outcome by setting isDataTrue or isDataFaile on the Code component
 * of AllCodeObj.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// 本项目用于请求激活码的相关方法制作
/// </summary>
public class CodeTestHttp : MonoBehaviour {
    //保存手机信息
    string macid;
    //判断是否开启各种方法
    public bool isStart;
    public bool isCheck;
    public string CodeName;
    //post你请求
    string start_url = ServerAddress.Url + "/wai/identity";
    //心跳监测
    string check_url = ServerAddress.Url + "/wai/check";
    public GameObject AllCodeObj;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (isStart==true)
        {
            // The flag is cleared right after the coroutine starts, so one set flag sends one
            // request.
            StartCoroutine(QuistPost(CodeName));
            isStart = false;
        }
        if (isCheck == true)
        {
            StartCoroutine(QuistCheck());
            isCheck = false;
        }
	}
    /// <summary>
    /// 向服务器传送消息
    /// </summary>
    /// <param name="codename">激活码</param>
    /// <returns></returns>
    public IEnumerator QuistPost(string codename)
    {
        WWWForm wf = new WWWForm();
        wf.AddField("code", codename);
        macid = SystemInfo.deviceUniqueIdentifier;
        wf.AddField("driver", macid);
        wf.AddField("product", "怪兽小镇");
        
        WWW getdata = new WWW(start_url,wf);
        yield return getdata;
        if (getdata.error != null)
        {
            print(getdata.error);
        }
        else
        {
            //将服务器发来的信息进行裁减
            string[] textInfo = getdata.text.Split(':',',','{','}');
            print(textInfo[2]);
            //判断是否是超过使用时间
            if (textInfo[2].Equals("\"验证码使用次数完毕!\""))
            {
                AllCodeObj.GetComponent<Code>().isDataFaile = true;
            }
            //判断是已经激活过或者已经激活过相同类型的产品
            if (textInfo[2].Equals("\"激活成功!\"") ||textInfo[2].Equals("\"该设备在此产品已经激活!\""))
            {
                AllCodeObj.GetComponent<Code>().isDataTrue = true;
            }
        }    
    }
    /// <summary>
    /// 心跳检测
    /// </summary>
    /// <returns></returns>
	public IEnumerator QuistCheck()
    {
        WWWForm wf = new WWWForm();
        wf.AddField("driver", "00000000000000");

        WWW getdata = new WWW(check_url, wf);
        yield return getdata;
        if (getdata.error != null)
        {
            print(getdata.error);
        }
        else
        {
            print(getdata.text);
            
        }
    }
}
