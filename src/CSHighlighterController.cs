/*
 * Makes sure the object has a Highlighter, adding one in Awake if absent, so Start can set it
 * flashing between transparent and opaque red.
 */
using UnityEngine;
using HighlightingSystem;

public class CSHighlighterController : MonoBehaviour
{
    protected Highlighter h;

    private void Awake()
    {
        h = GetComponent<Highlighter>();
        if (h == null)
        {
            h = gameObject.AddComponent<Highlighter>();
        }
    }

    private void Start()
    {
        h.FlashingOn(new Color(1.0f, 0, 0, 0), new Color(1.0f, 0, 0, 1.0f), 3.0f);
    }
}
