/*
 * Watches isOpen each frame and runs one animation per change. Opening hides this sprite and
 * collider and stretches LongYuLian's x scale from 0.15 to 1. Closing shrinks it back, hides it
 * and restores this sprite and collider.
 */
using UnityEngine;
using System.Collections;

public class UseYuLian : MonoBehaviour
{
    public GameObject LongYuLian;
    public bool isOpen;

    private bool isFirst;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // isFirst starts false, so if isOpen is false on the first frame, CloseYL runs once then.
        if (isOpen)
        {
            if (isFirst)
            {
                StartCoroutine(OpenYL());
                isFirst = false;
            }
        }
        else if (!isFirst)
        {
            StartCoroutine(CloseYL());
            isFirst = true;
        }
    }

    IEnumerator OpenYL()
    {
        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        GetComponent<BoxCollider>().enabled = false;
        LongYuLian.SetActive(true);

        for (int i = 0; i < 31; i++)
        {
            // i runs from 0 to 30, so t ends at 30 × 0.033 = 0.99; the line after the loop sets
            // the exact full scale.
            LongYuLian.transform.localScale = new Vector3(Mathf.Lerp(0.15f, 1f, i * 0.033f), 1, 1);
            yield return new WaitForSeconds(0.01f);
        }

        LongYuLian.transform.localScale = new Vector3(1, 1, 1);
        LongYuLian.GetComponent<BoxCollider>().enabled = true;
    }

    IEnumerator CloseYL()
    {
        LongYuLian.GetComponent<BoxCollider>().enabled = false;

        for (int i = 0; i < 31; i++)
        {
            LongYuLian.transform.localScale = new Vector3(Mathf.Lerp(1f, 0.15f, i * 0.033f), 1, 1);
            yield return new WaitForSeconds(0.01f);
        }

        LongYuLian.SetActive(false);
        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        GetComponent<BoxCollider>().enabled = true;
    }
}
