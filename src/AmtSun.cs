/*
 * On click, plays the optional sound, calls `day_change` on the day_con of `SunObjs`, and disables
 * the collider until `collider_back` is invoked 3.2 seconds later.
 */
using UnityEngine;

public class AmtSun : AnimationControl {
    public GameObject SunObjs;

    public override void ani_play() {
        if (AudioS != null) {
            AudioS.Play();
        }
        SunObjs.GetComponent<day_con>().day_change();
        BoxC.enabled = false;
        Invoke("collider_back", 3.2f);
    }
}
