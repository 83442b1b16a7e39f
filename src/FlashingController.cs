using UnityEngine;
using System.Collections;
/// <summary>
/// Script demonstrates the usage of the flashing-related methods of the Highlighter-component.
/// </summary>
public class FlashingController : HighlighterController
{
    public Color flashingStartColor = Color.blue; // Blue

    public Color flashingEndColor = Color.cyan; // Cyan

    /// <summary>
    /// Seconds to wait after Start before flashing begins.
    /// </summary>
    public float flashingDelay = 2.5f;

    /// <summary>
    /// Passed unchanged to FlashingOn as the rate of the flash between the two colors.
    /// </summary>
    public float flashingFrequency = 2.0f;

    #region Base MonoBehaviour overrides

    // Use this for initialization
    protected override void Start()
    {
        base.Start();
        StartCoroutine(DelayFlashing());
    }

    #endregion

    /// <summary>
    /// Demonstrates the FlashingOn-method of the Highlighter-component.
    /// </summary>
    protected IEnumerator DelayFlashing()
    {
        // Flashing starts once, after the delay, and is never turned off here.
        yield return new WaitForSeconds(flashingDelay);
        h.FlashingOn(flashingStartColor, flashingEndColor, flashingFrequency);
    }
}
