/*
 * Cycles a highlight colour around the hue wheel each frame.
 */
using UnityEngine;
using HighlightingSystem;

public class SpectrumController : HighlighterController
{
    /// <summary>
    /// The cycle is 1530 units long. Each channel ramps up over 255 units, stays full for 510,
    /// ramps down over 255 and stays off for the rest, and the three offsets are 510 apart. At
    /// speed 200 a full cycle takes 7.65 s.
    /// </summary>
    private readonly int period = 510 * 3;
    private float counter;
    public float speed = 200f;

    private void Update()
    {
        base.Update();

        int icounter = (int)counter;

        Color c = new Color(GetColorValue(2 * period / 3, icounter),
                            GetColorValue(0 * period / 3, icounter),
                            GetColorValue(1 * period / 3, icounter));

        h.ConstantOnImmediate(c);

        counter += Time.deltaTime * speed;
        counter %= period;
    }

    private float GetColorValue(int offset, int x)
    {
        int color = 0;

        // With offset 1020 and x 300, x becomes -720 and then 810 after wrapping, which gives 255
        // - 45 = 210.
        x = (x - offset) % period;
        if (x < 0)
        {
            x += period;
        }

        if (x < 255)
        {
            color = x;
        }
        else if (x >= 255 && x < 255 + 510)
        {
            color = 255;
        }
        else if (x >= 255 + 510 && x < 255 + 510 + 255)
        {
            color = 255 - (x - 255 - 510);
        }

        return color / 255.0f;
    }
}
