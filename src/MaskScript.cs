/*
 * Plays a mask wipe by stepping the material's _Degress value. mask_hide runs at start and
 * whenever leave is set; mask_show runs when go is set. Each trigger flag is cleared as its
 * coroutine starts. A wipe takes 23 steps of rollSpeed, each waiting about one frame, then snaps
 * to its end value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class MaskScript : MonoBehaviour {

    public float rollSpeed;
    private float hide_end;
    public float _deg;
    public Material m_material;
    public GameObject The_mask;
    private float range;

    public bool go;
    public bool leave;

    private float curTime;

    private float timer;
    private TouchManage TM;
    private float show_end = 0.99f;


	// Use this for initialization
	void Start () {
        TM = GetComponent<TouchManage>();
        // Touch input stays off until timer has counted one second of frame time; it is turned on
        // once then, and after that stays as Scene_Manager sets it.
        TM.enabled = false;

        curTime = 0;
        m_material.SetFloat("_Degress", 0.99f);
        StartCoroutine(mask_hide());
    }
	
	// Update is called once per frame
	void Update () {
        if (go)
        {
            StartCoroutine(mask_show());
            go = false;
        }

        if (leave)
        {
            StartCoroutine(mask_hide());
            leave = false;
        }

        if (timer < 1)
        {
            timer += Time.deltaTime;
            if (timer >= 1)
                TM.enabled = true;
        }
	}

    public IEnumerator mask_hide()
    {
        m_material.SetFloat("_Degress", 0.99f);
        // The screen stays covered for 0.8 s before the wipe starts; Islock likewise waits 0.8 s
        // between setting go and loading the next scene.
        yield return new WaitForSeconds(0.8f);
        for (int i = 0; i <= 22; ++i)
        {
            yield return new WaitForSeconds(0.001f);
            // Example: with rollSpeed 0.04, the 23 steps lower 0.99 to 0.07 before the final snap
            // to hide_end.
            m_material.SetFloat("_Degress", m_material.GetFloat("_Degress") - rollSpeed);
            
        }
        m_material.SetFloat("_Degress", hide_end);
        The_mask.SetActive(false);
    }

    public IEnumerator mask_show()
    {
        // The mask is turned on first so the wipe can be seen; mask_hide turns it off only after
        // its last step.
        The_mask.SetActive(true);
        m_material.SetFloat("_Degress", 0);
        for (int i = 0; i <= 22; ++i)
        {
            yield return new WaitForSeconds(0.001f);
            m_material.SetFloat("_Degress", m_material.GetFloat("_Degress") + rollSpeed);
        }
        m_material.SetFloat("_Degress", 0.999f);
    }
}
