/*
 * Runs the countdown's start/stop button, keeping the Timer on the same GameObject and the button
 * sprite in step with PublicStaticTime.startNumber. The TimeButton handlers store a duration
 * choice in recordTime. StartOrStopTime turns that choice into lastTime on a start press and
 * clears everything on a stop press. Update re-enables or disables the Timer and re-applies the
 * start or close sprite every frame, chosen by FileStartCreate.language, so changes to startNumber
 * made elsewhere show up here. Start restores the same state once when the scene is entered again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeStart : MonoBehaviour
{
    /// <summary>
    /// The button whose Image overrideSprite is swapped between the start and close art below.
    /// </summary>
    public Button startButon;
    /// <summary>
    /// The Timer fetched from this same GameObject in Start; enabling it is what makes lastTime
    /// count down.
    /// </summary>
    Timer timer;
    string showTime;

    /// <summary>
    /// Start and close sprites are indexed per language: 0 English, 1 Chinese, 2 Spanish, 3 German,
    /// 4 French, 5 Japanese, 6 Arabic, 7 Russian, 8 Thai, 9 Portuguese, 10 Korean. Each array
    /// therefore needs 11 entries, and a language outside these cases leaves the sprite unchanged.
    /// </summary>
    public Sprite[] start;
    public Sprite[] close;
    /// <summary>
    /// Shown when a countdown starts and hidden again when it stops.
    /// </summary>
    public GameObject image;
    /// <summary>
    /// Hidden in Start and on a stop press; this class never shows it.
    /// </summary>
    public GameObject TimeImageGameObject;

    public static float allTime;

    void Start()
    {
        TimeImageGameObject.SetActive(false);
        // A Timer component must exist on the same GameObject, because every later timer access
        // uses this reference.
        timer = transform.GetComponent<Timer>();

        // If a countdown is already running from an earlier visit (startNumber 1), the Timer is
        // switched on at once; Update repeats this every frame.
        if (PublicStaticTime.startNumber == 1)
        {
            timer.enabled = true;

        }
        // Only when isFirstStartTimeScene is false does Start restore the sprite: close art while
        // running, start art while stopped.
        if (PublicStaticTime.isFirstStartTimeScene == false)
        {
            if (PublicStaticTime.startNumber == 1)
            {
                timer.enabled = true;
                switch (FileStartCreate.language)
                {
                    case Language.English: startButon.transform.GetComponent<Image>().overrideSprite = close[0]; break;
                    case Language.Chinese: startButon.transform.GetComponent<Image>().overrideSprite = close[1]; break;
                    case Language.Spanish: startButon.transform.GetComponent<Image>().overrideSprite = close[2]; break;
                    case Language.German: startButon.transform.GetComponent<Image>().overrideSprite = close[3]; break;
                    case Language.French: startButon.transform.GetComponent<Image>().overrideSprite = close[4]; break;
                    case Language.Japanese: startButon.transform.GetComponent<Image>().overrideSprite = close[5]; break;
                    case Language.Arabic: startButon.transform.GetComponent<Image>().overrideSprite = close[6]; break;
                    case Language.Russian: startButon.transform.GetComponent<Image>().overrideSprite = close[7]; break;
                    case Language.Thai: startButon.transform.GetComponent<Image>().overrideSprite = close[8]; break;
                    case Language.Portuguese: startButon.transform.GetComponent<Image>().overrideSprite = close[9]; break;
                    case Language.Korean: startButon.transform.GetComponent<Image>().overrideSprite = close[10]; break;

                }
            }
            // The stopped state switches the Timer off so lastTime no longer decreases.
            if (PublicStaticTime.startNumber == 0)
            {
                timer.enabled = false;
                switch (FileStartCreate.language)
                {

                    case Language.English: startButon.transform.GetComponent<Image>().overrideSprite = start[0]; break;
                    case Language.Chinese: startButon.transform.GetComponent<Image>().overrideSprite = start[1]; break;
                    case Language.Spanish: startButon.transform.GetComponent<Image>().overrideSprite = start[2]; break;
                    case Language.German: startButon.transform.GetComponent<Image>().overrideSprite = start[3]; break;
                    case Language.French: startButon.transform.GetComponent<Image>().overrideSprite = start[4]; break;
                    case Language.Japanese: startButon.transform.GetComponent<Image>().overrideSprite = start[5]; break;
                    case Language.Arabic: startButon.transform.GetComponent<Image>().overrideSprite = start[6]; break;
                    case Language.Russian: startButon.transform.GetComponent<Image>().overrideSprite = start[7]; break;
                    case Language.Thai: startButon.transform.GetComponent<Image>().overrideSprite = start[8]; break;
                    case Language.Portuguese: startButon.transform.GetComponent<Image>().overrideSprite = start[9]; break;
                    case Language.Korean: startButon.transform.GetComponent<Image>().overrideSprite = start[10]; break;
                }
            }
        }
    }
    /// <summary>
    /// The first pair of checks and the later blocks assign timer.enabled the same value, so the
    /// Timer is on only while startNumber is 1. The sprite is re-applied on every frame, not only
    /// on change.
    /// </summary>
    void Update()
    {
        if (PublicStaticTime.startNumber == 1)
        {
            timer.enabled = true;
        }
        if (PublicStaticTime.startNumber == 0)
        {
            timer.enabled = false;
        }


        if (PublicStaticTime.startNumber == 1)
        {
            timer.enabled = true;
            switch (FileStartCreate.language)
            {
                case Language.English: startButon.transform.GetComponent<Image>().overrideSprite = close[0]; break;
                case Language.Chinese: startButon.transform.GetComponent<Image>().overrideSprite = close[1]; break;
                case Language.Spanish: startButon.transform.GetComponent<Image>().overrideSprite = close[2]; break;
                case Language.German: startButon.transform.GetComponent<Image>().overrideSprite = close[3]; break;
                case Language.French: startButon.transform.GetComponent<Image>().overrideSprite = close[4]; break;
                case Language.Japanese: startButon.transform.GetComponent<Image>().overrideSprite = close[5]; break;
                case Language.Arabic: startButon.transform.GetComponent<Image>().overrideSprite = close[6]; break;
                case Language.Russian: startButon.transform.GetComponent<Image>().overrideSprite = close[7]; break;
                case Language.Thai: startButon.transform.GetComponent<Image>().overrideSprite = close[8]; break;
                case Language.Portuguese: startButon.transform.GetComponent<Image>().overrideSprite = close[9]; break;
                case Language.Korean: startButon.transform.GetComponent<Image>().overrideSprite = close[10]; break;
            }
        }
        if (PublicStaticTime.startNumber == 0)
        {
            timer.enabled = false;
            switch (FileStartCreate.language)
            {
                case Language.English: startButon.transform.GetComponent<Image>().overrideSprite = start[0]; break;
                case Language.Chinese: startButon.transform.GetComponent<Image>().overrideSprite = start[1]; break;
                case Language.Spanish: startButon.transform.GetComponent<Image>().overrideSprite = start[2]; break;
                case Language.German: startButon.transform.GetComponent<Image>().overrideSprite = start[3]; break;
                case Language.French: startButon.transform.GetComponent<Image>().overrideSprite = start[4]; break;
                case Language.Japanese: startButon.transform.GetComponent<Image>().overrideSprite = start[5]; break;
                case Language.Arabic: startButon.transform.GetComponent<Image>().overrideSprite = start[6]; break;
                case Language.Russian: startButon.transform.GetComponent<Image>().overrideSprite = start[7]; break;
                case Language.Thai: startButon.transform.GetComponent<Image>().overrideSprite = start[8]; break;
                case Language.Portuguese: startButon.transform.GetComponent<Image>().overrideSprite = start[9]; break;
                case Language.Korean: startButon.transform.GetComponent<Image>().overrideSprite = start[10]; break;
            }
        }
    }
    /// <summary>
    /// The four TimeButton handlers only record a duration index from 0 to 3; lastTime is loaded
    /// from it on the next start press.
    /// </summary>
    public void TimeButton0()
    {
        PublicStaticTime.recordTime = 0;
    }
    public void TimeButton1()
    {
        PublicStaticTime.recordTime = 1;
    }
    public void TimeButton2()
    {
        PublicStaticTime.recordTime = 2;
    }
    public void TimeButton3()
    {
        PublicStaticTime.recordTime = 3;
    }

    /// <summary>
    /// Each press increments startNumber: going from 0 to 1 starts a countdown, and going from 1 to
    /// 2 stops it and resets to 0, so presses alternate between start and stop.
    /// </summary>
    public void StartOrStopTime()
    {
        // isButton is set to true on every press; TimeOut decrements lastTime only while it is
        // false.
        PublicStaticTime.isButton = true;
        PublicStaticTime.startNumber++;
        if (PublicStaticTime.startNumber == 1)
        {
            // recordTime 0, 1, 2 or 3 maps to 900, 1800, 2700 or 3600 seconds. For example,
            // TimeButton2 followed by a start press gives lastTime 2700, which formats as 45:00.
            // Any other recordTime leaves lastTime as it was.
            if (PublicStaticTime.recordTime == 0)
            {
                PublicStaticTime.lastTime = 900;
            }
            if (PublicStaticTime.recordTime == 1)
            {
                PublicStaticTime.lastTime = 1800;
            }
            if (PublicStaticTime.recordTime == 2)
            {
                PublicStaticTime.lastTime = 2700;
            }
            if (PublicStaticTime.recordTime == 3)
            {
                PublicStaticTime.lastTime = 3600;
            }
            // The Timer is not enabled here; Update enables it because startNumber is now 1.
            image.SetActive(true);
            switch (FileStartCreate.language)
            {
                case Language.English: startButon.transform.GetComponent<Image>().overrideSprite = close[0]; break;
                case Language.Chinese: startButon.transform.GetComponent<Image>().overrideSprite = close[1]; break;
                case Language.Spanish: startButon.transform.GetComponent<Image>().overrideSprite = close[2]; break;
                case Language.German: startButon.transform.GetComponent<Image>().overrideSprite = close[3]; break;
                case Language.French: startButon.transform.GetComponent<Image>().overrideSprite = close[4]; break;
                case Language.Japanese: startButon.transform.GetComponent<Image>().overrideSprite = close[5]; break;
                case Language.Arabic: startButon.transform.GetComponent<Image>().overrideSprite = close[6]; break;
                case Language.Russian: startButon.transform.GetComponent<Image>().overrideSprite = close[7]; break;
                case Language.Thai: startButon.transform.GetComponent<Image>().overrideSprite = close[8]; break;
                case Language.Portuguese: startButon.transform.GetComponent<Image>().overrideSprite = close[9]; break;
                case Language.Korean: startButon.transform.GetComponent<Image>().overrideSprite = close[10]; break;
            }
        }
        // On the second press, the countdown visuals are hidden and the start sprite is restored.
        if (PublicStaticTime.startNumber == 2)
        {
            TimeImageGameObject.SetActive(false);
            image.SetActive(false);
            switch (FileStartCreate.language)
            {

                case Language.English: startButon.transform.GetComponent<Image>().overrideSprite = start[0]; break;
                case Language.Chinese: startButon.transform.GetComponent<Image>().overrideSprite = start[1]; break;
                case Language.Spanish: startButon.transform.GetComponent<Image>().overrideSprite = start[2]; break;
                case Language.German: startButon.transform.GetComponent<Image>().overrideSprite = start[3]; break;
                case Language.French: startButon.transform.GetComponent<Image>().overrideSprite = start[4]; break;
                case Language.Japanese: startButon.transform.GetComponent<Image>().overrideSprite = start[5]; break;
                case Language.Arabic: startButon.transform.GetComponent<Image>().overrideSprite = start[6]; break;
                case Language.Russian: startButon.transform.GetComponent<Image>().overrideSprite = start[7]; break;
                case Language.Thai: startButon.transform.GetComponent<Image>().overrideSprite = start[8]; break;
                case Language.Portuguese: startButon.transform.GetComponent<Image>().overrideSprite = start[9]; break;
                case Language.Korean: startButon.transform.GetComponent<Image>().overrideSprite = start[10]; break;
            }
            // Clears the Timer's Text so the last reading does not stay on screen, since Timer
            // writes it only while lastTime is positive.
            timer.time.GetComponent<Text>().text = string.Empty;
            // Zeroing lastTime stops Timer and TimeOut from counting or displaying, since both act
            // only while it is positive. Resetting startNumber to 0 lets the next press start
            // again.
            PublicStaticTime.lastTime = 0;
            PublicStaticTime.startNumber = 0;
        }
    }
}
