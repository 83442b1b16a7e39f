/*
 * Reads the first line of AR_Login.json in the persistent data folder into LoginName. If that file
 * is absent and the device has no network, it asks the current Android activity once to show a
 * toast.
 */
using UnityEngine;
using System.IO;

public class NetInfo : MonoBehaviour
{
    public string LoginName;
    bool one;
    void Start()
    {
        one = false;
    }
    void Update()
    {
        // Invoke is scheduled again on every frame, so from about 8.7 seconds on, showToast runs
        // roughly once per frame.
        Invoke("showToast", 8.7f);
    }
    public void showToast()
    {
        if (File.Exists(Application.persistentDataPath + "/AR_Login.json"))
        {

            StreamReader sr = new StreamReader(Application.persistentDataPath + "/AR_Login.json");
            LoginName = sr.ReadLine();
            sr.Close();
        }

        else if (Application.internetReachability == NetworkReachability.NotReachable && one == false)
        {
            // Set before the toast so that, while the file stays missing, the toast is requested
            // only once per component lifetime.
            one = true;
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("showToast", "产品未激活，需联网验证");
                }
            }
        }

    }
}
