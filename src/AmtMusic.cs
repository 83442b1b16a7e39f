/*
 * Toggles a shared audio track on click. `Start` caches the Animator and BoxCollider, takes the
 * AudioSource from the object named HouseInfo, and sets its starting volume from
 * `FileStartCreate.languageGoEductaion`. `ani_play` pauses or resumes that track and hides or
 * shows `objs` to match. It sets the Animator's turn flag from the track's playing state, turns
 * the collider off and invokes `collider_back` after `back_time`. `PutText` then shows a dialog
 * and plays a sound, taken from `child` or from this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AmtMusic : AnimationControl {

    public GameObject objs;
    public float back_time;
    public GameObject child;
    // Use this for initialization
    void Start () {
        if (GetComponent<Animator>() != null)
        {
            Anima = GetComponent<Animator>();
        }
        if (GetComponent<BoxCollider>() != null)
        {
            BoxC = GetComponent<BoxCollider>();
        }
        if (GetComponent<AudioSource>() != null)
        {
            // The AudioS kept is HouseInfo's, not this object's own; this object's AudioSource
            // only decides whether the lookup happens, so without one AudioS is not assigned here.
            AudioS = GameObject.Find("HouseInfo").GetComponent<AudioSource>();
            if (FileStartCreate.languageGoEductaion == LanguageGoEductaion.bChinese)
            {
                AudioS.volume = 0.3f;
            }
            else
            {
                AudioS.volume = 0.1f;
            }
        }
    }

    public override void ani_play()
    {
        if (GameObject.Find("HouseInfo").GetComponent<AudioSource>().isPlaying)
        {
            if (FileStartCreate.languageGoEductaion == LanguageGoEductaion.bChinese)
            {
            GameObject.Find("HouseInfo").GetComponent<AudioSource>().volume = 0.1f;
            }
            else
            {
                GameObject.Find("HouseInfo").GetComponent<AudioSource>().volume = 0.1f;
            }
            GameObject.Find("HouseInfo").GetComponent<AudioSource>().Pause();
            if (objs != null)
            {
                objs.SetActive(false);
            }
        }
        else
        {
            if (FileStartCreate.languageGoEductaion == LanguageGoEductaion.bChinese)
            {
                GameObject.Find("HouseInfo").GetComponent<AudioSource>().volume = 0.1f;
            }
            else
            {
                GameObject.Find("HouseInfo").GetComponent<AudioSource>().volume = 0.1f;
            }
            GameObject.Find("HouseInfo").GetComponent<AudioSource>().Play();
            if (objs != null)
            {
                objs.SetActive(true);
            }
        }
        // Read after Pause or Play, so the turn flag follows the state just chosen.
        Anima.SetBool("turn", GameObject.Find("HouseInfo").GetComponent<AudioSource>().isPlaying);
        if (BoxC != null)
        {
            BoxC.enabled = false;
        }
        Invoke("collider_back", back_time);
        StartCoroutine(PutText());
    }

    IEnumerator PutText()
    {
        // A zero-second wait still pushes the dialog work past the current frame.
        yield return new WaitForSeconds(0f);
        // When `child` is set, it wins even if it has no show_dialog; in that case nothing is
        // shown, and this object's own show_dialog is not tried.
        if (child != null)
        {
            if (child.GetComponent<show_dialog>() != null)
            {
                child.GetComponent<show_dialog>().show(false);
                // The sound name is read from StaticObjGet on the same object as the dialog, so
                // both components must sit together.
                child.GetComponent<show_dialog>().PlaySetAudio(child.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
                child.GetComponent<show_dialog>().isFirst = false;
            }
        }
        else if (GetComponent<show_dialog>() != null)
        {
             GetComponent<show_dialog>().show(false);
            GetComponent<show_dialog>().PlaySetAudio(GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
            GetComponent<show_dialog>().isFirst = false;
        }
    }

}
