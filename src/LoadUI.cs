/*
 * Handles a long-press button. Pointer down fires m_OnLongPress at once and then every interval
 * seconds, and disables the ScrollRect until release. After OnPressSet, holding for 3 seconds
 * slides two panels into place, shows objs and queues close 1.5 seconds later. close sets
 * ImaCon.isRefesh, resets everything and hides this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI; 

public class LoadUI : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    public GameObject objs;
    public GameObject parent;
    public GameObject child;
    bool isPointerDown;
    float LastInvokeTime;
    public float interval = 0.1f;
    /// <summary>
    /// Static, so every LoadUI shares the progress; close and an early release set it back to 0.
    /// </summary>
    static float curTime = 0;
    
    
    bool isPress = false;
    public GameObject ScrollCon;
    [SerializeField]
    UnityEvent
        m_OnLongPress = new UnityEvent();
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isPointerDown)
        {
          
            // Example: with interval 0.1, the event repeats about ten times a second while the
            // pointer stays down.
            if (Time.time - LastInvokeTime > interval)
            {
                m_OnLongPress.Invoke();
                LastInvokeTime = Time.time;
            }
        }

        if (isPress)
        {
            if (curTime < 3f)
            {
                curTime += Time.deltaTime; ;
                // Example: at curTime 1.5, t is 0.5, so parent x is -267.5 and child x is 269.
                parent.GetComponent<RectTransform>().localPosition = new Vector3(Mathf.Lerp(-535f, 0f, curTime / 3f), -181f, 0);
                child.GetComponent<RectTransform>().localPosition = new Vector3(Mathf.Lerp(538f, 0f, curTime / 3f), 0, 0);
            }
            else
            {
                objs.SetActive(true);
                // After the 3 seconds this runs every frame until close hides the object; close
                // is queued once.
                if (!IsInvoking("close"))
                {
                    Invoke("close", 1.5f);
                }
            }
        }

    }

    public void OnPointerDown(PointerEventData EventData)
    {
        m_OnLongPress.Invoke();
        ScrollCon.GetComponent<ScrollRect>().enabled = false;
        isPointerDown = true;
        LastInvokeTime = Time.time;
    }

    public void close()
    {
        // refresh_ runs only while isRefesh is still false, so a second close skips it until
        // ImaCon.Start clears the flag.
        if (!ImaCon.isRefesh)
        {
            GameObject.Find("Main Camera").GetComponent<refresh>().refresh_();

        }
        ImaCon.isRefesh = true;



        parent.GetComponent<RectTransform>().localPosition = new Vector3(-535f, -181f, 0);
        child.GetComponent<RectTransform>().localPosition = new Vector3(538f, 0, 0);
        curTime = 0;
        isPointerDown = false;
        objs.SetActive(false);
        gameObject.SetActive(false);






    }

    /// <summary>
    /// Leaving the element stops the repeating event, but the ScrollRect stays disabled until
    /// OnPointerUp.
    /// </summary>
    public void OnPointerExit(PointerEventData EventData)
    {
        isPointerDown = false;
    }

    public void OnPressSet()
    {
        isPress = true;
    }

    public void OnPointerUp(PointerEventData EventData)
    {

        ScrollCon.GetComponent<ScrollRect>().enabled = true;
        isPress = false;
        // Releasing after 3 seconds leaves the panels in place for the queued close to reset.
        if (curTime < 3f)
        {
            parent.GetComponent<RectTransform>().localPosition = new Vector3(-535f, -181f, 0);
            child.GetComponent<RectTransform>().localPosition = new Vector3(538f, 0, 0);
            curTime = 0;
        }
        isPointerDown = false;
    }
}
