using UnityEngine;
/// <summary>
/// Script demonstrates the usage of the Highlighter's ConstantItem-methods. 
/// This methods are used to store highlighting for component when it is disabled
/// (or while it's inactive - as the same). As soon as the component gets enabled,
/// the highlighting will be shown for you immediatelly.
/// </summary>
public class ConstantHighlighting : HighlighterController
{

    public Color color = Color.cyan;

    #region Base MonoBehaviour overrides

    /// <summary>
    /// base.Start runs before the constant highlight is applied, so the call below has the base
    /// class ready.
    /// </summary>
    protected override void Start()
    {

        base.Start();

        // Demonstrates the ConstantOnImmediate-method.
        // This method applies constant highlight to game object without any delay.
        h.ConstantOnImmediate(color);
    }

    #endregion
}
