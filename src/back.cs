/*
 * Handles the Escape key with only one action per press, in priority order: close the activation
 * panel if its mask is showing, else hide the UI if ar_ui's animator has turn set, else call
 * sm._01_ui.
 */
using DG.Tweening;
using UnityEngine;

public class back : MonoBehaviour
{
    public jihuoPanel jihuoPanel;
    public Scene_Manager sm;

    public GameObject ar_ui;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (jihuoPanel.zhezhao.activeSelf == true)
            {
                jihuoPanel.Close();
                return;
            }

            if (ar_ui.GetComponent<Animator>().GetBool("turn") == true)
            {
                sm.hide_ui();
                return;
            }
            sm._01_ui();
        }
	}
}
