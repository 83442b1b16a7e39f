// Stand-in for the HighlightingSystem plug-in: a Highlighter keeps the highlighting asked for and draws nothing.
using UnityEngine;

namespace HighlightingSystem
{
    public class Highlighter : MonoBehaviour
    {
        public bool flashing { get; private set; }
        public Color flashingStartColor { get; private set; }
        public Color flashingEndColor { get; private set; }
        public float flashingFrequency { get; private set; }
        public bool constant { get; private set; }
        public Color constantColor { get; private set; }

        /// <summary>
        /// Only stores the settings; the plug-in also renders the highlight.
        /// </summary>
        public void FlashingOn(Color color1, Color color2, float freq)
        {
            flashing = true;
            flashingStartColor = color1;
            flashingEndColor = color2;
            flashingFrequency = freq;
        }

        public void ConstantOnImmediate(Color color)
        {
            constant = true;
            constantColor = color;
        }
    }
}
