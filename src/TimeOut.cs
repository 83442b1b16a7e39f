/*
 * Shows a countdown read from the shared PublicStaticTime state while startNumber is 1, and hides
 * PreGameObject when startNumber is 0. When isButton is false it also decrements lastTime each
 * frame. In the last six seconds it reveals and animates the showImage set, and it quits the
 * application once lastTime is at or below one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeOut : MonoBehaviour
{
    public GameObject PreGameObject;

    public Text text;
    public Image[] showImage;

    void Start()
    {
        // All warning images start hidden and appear only in the final six seconds.
        for (int i = 0; i < showImage.Length; i++)
        {
            showImage[i].gameObject.SetActive(false);
        }
        if (PublicStaticTime.startNumber == 1)
        {
            PreGameObject.SetActive(true);
        }
    }
    void Update()
    {
        if (PublicStaticTime.startNumber == 0)
        {
            PreGameObject.SetActive(false);
        }
        if (PublicStaticTime.startNumber == 1)
        {
            // It counts down only while isButton is false; the start/stop handlers shown set
            // isButton to true.
            if (PublicStaticTime.isButton == false)
            {
                PublicStaticTime.lastTime -= Time.deltaTime;
            }

            // The text is written only while time remains, so once lastTime reaches zero the last
            // value stays displayed.
            if (PublicStaticTime.lastTime > 0)
            {

                text.text = GetMinute(PublicStaticTime.lastTime) + GetSecond(PublicStaticTime.lastTime);
                text.gameObject.SetActive(true);
                if (PublicStaticTime.lastTime <= 6)
                {
                    for (int i = 0; i < showImage.Length; i++)
                    {
                        showImage[i].gameObject.SetActive(true);
                    }
                    // Because of the 5.9 bound, Play fires only in the frames between 6 and 5.9
                    // seconds rather than on every frame below six. For example, 5.95 plays and
                    // 5.8 does not.
                    if (PublicStaticTime.lastTime > 5.9)
                    {
                        for (int i = 0; i < showImage.Length; i++)
                        {
                            showImage[i].GetComponent<Animation>().Play("Image");
                        }
                    }

                }
                // At 1 second or less the app quits, so the text stops at 00:01 rather than
                // reaching 00:00.
                if (PublicStaticTime.lastTime <= 1)
                {
                    Application.Quit();
                }
            }
        }
    }
    private string GetMinute(float time)
    {
        // Taking time % 3600 drops whole hours before dividing. For example, 754.3 s gives 12
        // minutes, and GetSecond takes 754.3 % 60 = 34.3, truncated to 34, so the text is 12:34.
        int mint = (int)((time % 3600) / 60);
        string mintStr;
        if (mint < 10)
        {
            mintStr = "0" + mint.ToString() + ":";
        }
        else
        {
            mintStr = mint.ToString() + ":";
        }
        return mintStr;
    }
    private string GetSecond(float time)
    {
        int sec = (int)((time % 3600) % 60);
        string secStr;
        if (sec < 10)
        {
            secStr = "0" + sec.ToString();
        }
        else
        {
            secStr = sec.ToString();
        }
        return secStr;
    }
}
