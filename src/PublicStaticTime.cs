/*
 * Static countdown state shared by the timer scripts: remaining seconds, the start/stop press
 * count, the chosen duration index and flags.
 */
using UnityEngine;

public class PublicStaticTime : MonoBehaviour
{
    public static bool isButton = true;
    public static float lastTime;
    public static int startNumber;
    public static int imageNumber;
    public static bool isFirstStartTimeScene = true;

    public static int recordTime;
}
