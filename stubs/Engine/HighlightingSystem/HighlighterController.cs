// Stand-in for the HighlightingSystem plug-in's demo base class HighlighterController (global namespace, as its demo scripts are).
using HighlightingSystem;
using UnityEngine;

public class HighlighterController : MonoBehaviour
{
    protected Highlighter h;

    protected void Awake()
    {
        h = GetComponent<Highlighter>();
        if (h == null) h = gameObject.AddComponent<Highlighter>();
    }

    protected virtual void Start() { }

    protected void Update() { }
}
