/*
 * Opens and closes the scroll panel obs. Opening shows obs, resets its horizontal scrollbar to 0,
 * sets the Animator's turn flag and MainScroll, and disables Tous's UITouchManage and the
 * QuitBtCon qb. Closing undoes those steps. CloseTouch and OpenTouch only toggle Tous.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenScroll : MonoBehaviour
{

    public GameObject obs;
    public GameObject Tous;
    public QuitBtCon qb;
    public static bool MainScroll;

    // Use this for initialization
    void Start()
    {
        MainScroll = false;
    }

    // Update is called once per frame
    void Update()
    {
    }


    public void OpenThe()
    {

        obs.SetActive(true);
        // Tous and qb are optional and checked for null; obs and its ScrollRect, scrollbar and
        // Animator must exist.
        if (Tous != null)
        {
            Tous.GetComponent<UITouchManage>().enabled = false;
        }
        obs.GetComponent<ScrollRect>().horizontalScrollbar.value = 0;
        obs.GetComponent<Animator>().SetBool("turn", true);

        MainScroll = true;
        if (qb != null)
        {
            qb.enabled = false;
        }

    }

    public void CloseThe()
    {
        obs.GetComponent<ScrollRect>().horizontalScrollbar.value = 0;
        if (Tous != null)
        {
            Tous.GetComponent<UITouchManage>().enabled = true;
        }

        obs.SetActive(false);
        obs.GetComponent<Animator>().SetBool("turn", false);

        MainScroll = false;
        if (qb != null)
        {
            qb.enabled = true;
        }
    }


    public void CloseTouch()
    {
        Tous.SetActive(false);
    }

    public void OpenTouch()
    {
        Tous.SetActive(true);
    }
}
