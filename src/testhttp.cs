/*
 * Activates a serial code with a server. InputStr picks jihuoID and ProductName from the code's
 * prefix. Setting isStart makes Update run QuistPost once. QuistPost posts the code, a device id
 * and the product name, reads the message field of the reply, and sets the matching AllCode flag
 * and input field text.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class testhttp : MonoBehaviour
{
    private string macid;
    public bool isStart;
    public bool isCheck;
    public static jihuo jihuoID;
    /// <summary>
    /// There is one slot per edition: on success A, B and C are recorded at 0, 1 and 2.
    /// </summary>
    public static jihuo[] jihuoArr = new jihuo[3];
    public string CodeName;
    public static string ProductName;
    private string check_url = ServerAddress.Url + "/wai/checkByProduct";// URL
    private string check_url2 = ServerAddress.Url + "/wai/checkByProduct";
    private string start_url = ServerAddress.Url + "/wai/identity";// START

    public GameObject AllCodeObj;
    public GameObject prompt;

    public InputField fd;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // Update reads the static ProductName, so InputStr must run before isStart is set.
        if (isStart)
        {
            StartCoroutine(QuistPost(CodeName, ProductName));
            isStart = false;
        }
    }

    /// <summary>
    /// 验证序列号
    /// </summary>
    public IEnumerator QuistPost(string codename, string productname)
    {
        WWWForm wf = new WWWForm();
        wf.AddField("code", codename);
        // On Android the id comes from SystemInfo. Elsewhere, GetIphoneID on the "GetIdenterty"
        // object is asked to fill IphoneID first.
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

        WWW getdata = new WWW(start_url, wf);//获取响应
        yield return getdata;
        if (getdata.error != null)//如果访问ST返回错误信息
        {
            print(getdata.error);
        }
        else
        {
            print(getdata.text);
            // The reply is split on braces, colons and commas, and the quotes are kept. So
            // {"code":0,"message":"X"} gives a token "\"message\"" followed by "\"X\"". A message
            // that contains a colon or a comma is cut at that point.
            string[] arr = getdata.text.Split(new char[] { ':', ',', '{', '}' });
            // If no message token is found, index stays 0 and the first token is compared instead.
            int index = 0;//  获取当前坐标
            print(getdata.text);
            for (int a = 0; a < arr.Length; a++)
            {
                if (arr[a] == "\"message\"")
                {
                    index = a + 1;
                    break;
                }
            }
            // These two messages count as success: the code stays in fd and the current edition is
            // recorded. A message outside all three branches changes nothing.
            if (arr[index].Equals("\"激活成功\"")||arr[index].Equals("\"该设备在此产品已经激活了\""))
            {
                AllCodeObj.GetComponent<AllCode>().isDataTrue = true;
                fd.text = codename;

                if (jihuoID == jihuo.A)
                {
                    jihuoArr[0] = jihuo.A;
                }
                if (jihuoID == jihuo.B)
                {
                    jihuoArr[1] = jihuo.B;
                }
                if (jihuoID == jihuo.C)
                {
                    jihuoArr[2] = jihuo.C;
                }

            }
            else if (arr[index].Equals("\"验证码无效\"") || arr[index].Equals("\"请求参数有误\""))
            {
                // The code is flagged as rejected, and the field is cleared after two seconds.
                AllCodeObj.GetComponent<AllCode>().isDataNull = true;
                yield return new WaitForSeconds(2);
                fd.text = string.Empty;
            }else if (arr[index].Equals("\"验证码使用次数完毕\""))
            {
                // A used-up code stays in the field for two seconds before the field is cleared.
                fd.text = codename;
                AllCodeObj.GetComponent<AllCode>().isDataFaile = true;
                yield return new WaitForSeconds(2);
                fd.text = string.Empty;
            }
        }
    }

    public static void InputStr(string sr)
    {
        // The code needs at least two characters, and three when it starts with "MT"; shorter
        // input makes Substring throw.
        string hs = sr.Substring(0, 2);
        if (hs != "MT")
        {
            // Any code that does not start with "MT" is treated as edition A.
            jihuoID = jihuo.A;
            ProductName = "怪兽小镇";
        }
        else
        {
            // After "MT" the third character picks the edition, so "MTB…" gives jihuo.B. Any other
            // letter leaves the previous jihuoID and ProductName in place.
            hs = sr.Substring(2, 1);
            if (hs == "A")
            {
                jihuoID = jihuo.A;
                ProductName = "怪兽小镇";
            }
            if (hs == "B")
            {
                jihuoID = jihuo.B;
                ProductName = "怪兽小镇MTB";
            }
            if (hs == "C")
            {
                jihuoID = jihuo.C;
                ProductName = "怪兽小镇C";
            }
        }
    }
}
