/*
 * Counts PublicStaticTime.lastTime down by the frame time while enabled and writes the remainder
 * into the time Text as mm:ss. It switches itself off in Start; the TimeStart scripts enable it
 * when a countdown starts. Update acts only while lastTime is positive and also shows image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    /// <summary>
    /// The text that shows the countdown, set in the Inspector.
    /// </summary>
    public Text time;
    public GameObject image;
    void Start()
    {
        this.enabled = false;
    }
    void Update()
    {
        if (PublicStaticTime.lastTime > 0)
        {
            image.SetActive(true);
            StartTimer();
        }
    }
    public void StartTimer()
    {
        // The final frame can leave lastTime slightly below zero. The integer casts truncate
        // toward zero, so such a value still formats as 00:00.
        PublicStaticTime.lastTime -= Time.deltaTime;
        time.text = GetTime(PublicStaticTime.lastTime);
    }
    public string GetTime(float time)
    {
        string timeStr = GetMinute(time) + GetSecond(time);
        return timeStr;
    }
    private string GetHour(float time)
    {
        int hour = (int)(time / 3600);
        string hourStr;
        if (hour < 10)
        {
            hourStr = "0" + hour.ToString() + ":";
        }
        else
        {
            hourStr = hour.ToString() + ":";
        }
        return hourStr;
    }
    private string GetMinute(float time)
    {
        // Hours are removed by % 3600, so values of an hour or more wrap: 3600 shows 00:00, while
        // 3599.5 shows 59:59.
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
