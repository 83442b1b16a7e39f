/*
 * Whenever another script sets the static isSecondary, the next Update writes a marker file,
 * disables UITouchManage on touchGame, shows Select and runs the animator for 2 seconds; clearing
 * the flag makes each request fire once.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class SelectmoshiPanel : MonoBehaviour
{
    public static bool isSecondary = false;
    public GameObject Select;
    public Animator an;

    public GameObject touchGame;

    string LoadSr;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isSecondary == true)
        {
            StreamWriter sw1 = new StreamWriter(Application.persistentDataPath + "/SelectModel_Login.json");
            sw1.Write("TrueSelectModel");
            sw1.Close();
            touchGame.GetComponent<UITouchManage>().enabled = false;
            Select.SetActive(true);
            an.enabled = true;
            isSecondary = false;
            StartCoroutine(animationCrn());
        }
        
    }

    public IEnumerator animationCrn()
    {
        yield return new WaitForSeconds(2f);
        // Disabling the animator stops it at whatever state the animation has reached after 2 s.
        an.enabled = false;
    }

}
