/*
 * A single-sprite variant of the start/stop button. Its duration handlers load lastTime directly
 * and unlock the button only while PublicStaticTime.imageNumber is 0. StartOrStopTime toggles
 * startNumber as TimeStart does, but switches the Timer on the same GameObject on and off itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeStart1 : MonoBehaviour
{
    Timer timer;
    string showTime;

    public static float allTime;

    /// <summary>
    /// Single sprites rather than per-language arrays: close art while running and start art while
    /// stopped.
    /// </summary>
    public Sprite start;
    public Sprite close;
    void Start()
    {
        timer = transform.GetComponent<Timer>();
        // The button stays non-interactable until a TimeButton handler runs while imageNumber is
        // 0.
        transform.GetComponent<Button>().interactable = false;
    }
    void Update()
    {
    }
    public void TimeButton1()
    {
        // If imageNumber is anything but 0, lastTime is set to 0 and the button is locked, so no
        // duration is loaded. Each of the four handlers follows the same pattern, with 900, 1800,
        // 2700 or 3600 seconds.
        if (PublicStaticTime.imageNumber == 0)
        {
            PublicStaticTime.lastTime = 900;
            transform.GetComponent<Button>().interactable = true;
        }
        else
        {
            PublicStaticTime.lastTime = 0;
            transform.GetComponent<Button>().interactable = false;
        }
    }
    public void TimeButton2()
    {
        if (PublicStaticTime.imageNumber == 0)
        {
            PublicStaticTime.lastTime = 1800;
            transform.GetComponent<Button>().interactable = true;
        }
        else
        {
            PublicStaticTime.lastTime = 0;
            transform.GetComponent<Button>().interactable = false;
        }
    }
    public void TimeButton3()
    {
        if (PublicStaticTime.imageNumber == 0)
        {
            PublicStaticTime.lastTime = 2700;
            transform.GetComponent<Button>().interactable = true;
        }
        else
        {
            PublicStaticTime.lastTime = 0;
            transform.GetComponent<Button>().interactable = false;
        }
    }
    public void TimeButton4()
    {
        if (PublicStaticTime.imageNumber == 0)
        {
            PublicStaticTime.lastTime = 3600;
            transform.GetComponent<Button>().interactable = true;
        }
        else
        {
            PublicStaticTime.lastTime = 0;
            transform.GetComponent<Button>().interactable = false;
        }
    }
    public void StartOrStopTime()
    {
        PublicStaticTime.isButton = true;
        PublicStaticTime.startNumber++;
        if (PublicStaticTime.startNumber == 1)
        {
            // The Timer is enabled directly here, because this class has no Update that syncs it
            // with startNumber.
            timer.enabled = true;
            transform.GetComponent<Image>().overrideSprite = close;
        }
        // On the second press, the Timer is stopped, its Text is cleared, lastTime is zeroed and
        // startNumber is reset so the next press starts again.
        if (PublicStaticTime.startNumber == 2)
        {
            timer.enabled = false;
            transform.GetComponent<Image>().overrideSprite = start;
            timer.time.GetComponent<Text>().text = string.Empty;
            PublicStaticTime.lastTime = 0;
            PublicStaticTime.startNumber = 0;
        }
    }
}
