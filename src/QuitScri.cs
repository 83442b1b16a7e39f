using UnityEngine;

/// <summary>
/// Exit confirmation box; the back key toggles it, and Yes quits while No closes it, each after a
/// 0.3 s delay.
/// </summary>
public class QuitScri : MonoBehaviour {
    public GameObject Quit;
    public GameObject UITouch;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // While this object is active, the back key is seen both here and in QuitBtCon in the
            // same frame, so both can act on one press. A No still pending is dropped.
            CancelInvoke("InvokeNoClick");
            InvokeNoClick();
        }
    }

    public void YesClick()
    {
        Invoke("InvokeYesClick",0.3f);
    }
    public void InvokeYesClick()
    {
        // Application.Quit has no effect in the Editor.
        Application.Quit();
    }
    public void NoClick()
    {
        // A second No within the delay replaces the first, so the box only closes.
        CancelInvoke("InvokeNoClick");
        Invoke("InvokeNoClick",0.3f);
    }
    /// <summary>
    /// Toggles rather than only closing, so the same handler serves both the No button and the back
    /// key.
    /// </summary>
    public void InvokeNoClick()
    {
        if (Quit.activeSelf)
        {
            Quit.SetActive(false);
            UITouch.SetActive(true);
        }
        else
        {
            Quit.SetActive(true);
            UITouch.SetActive(false);
        }
    }
}
