/*
 * Shows obv and hides pan once curtime passes the static WaitTime. After the first instance is
 * destroyed, isFrist is set, so later visits skip the wait, run the animator at 6x speed and hide
 * Hello.
 */
using UnityEngine;

public class loginSet : MonoBehaviour {
    public GameObject obv;
    public GameObject pan;
    public static float WaitTime=7;
    public float curtime;
    public static bool isFrist;
    public Animator an;
    public GameObject Hello;
    // Use this for initialization
    void Start () {
        curtime = 0;
        if (isFrist ==true)
        {
            // Starting at WaitTime means the first frame's deltaTime pushes curtime past it, so
            // the reveal happens at once.
            curtime = WaitTime;
            an.speed = 6;
        }
    }
	
	// Update is called once per frame
	void Update () {
        curtime += Time.deltaTime;

        if(curtime>WaitTime)
        {
            obv.SetActive(true);
            pan.SetActive(false);
        }

        if (Hello.activeSelf && isFrist==true)
        {
            Hello.SetActive(false);
        }
    }

    void OnDestroy()
    {
        if (isFrist == false)
        {
            isFrist = true;
        }
    }
}
