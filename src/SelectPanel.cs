/*
 * Shows the Select panel once, on first launch: Start reads a marker file from persistentDataPath,
 * and Update, after loginSet.WaitTime + 3 seconds, writes that marker, disables UITouchManage on
 * touchGame, activates Select and runs the animator for 2 seconds.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class SelectPanel : MonoBehaviour
{
    public static bool isFirst = true;
    private float curTime;
    public GameObject Select;
    public Animator an;

    public GameObject touchGame;

    private string LoadSr;
    // Use this for initialization
    void Start()
    {
        curTime = 0;

        if (File.Exists(Application.persistentDataPath + "/Select_Login.json"))
        {
            StreamReader sr = new StreamReader(Application.persistentDataPath + "/Select_Login.json");
            // Only the first line is read; any content other than TrueSelect leaves the static
            // isFirst as it was, which is true unless something earlier changed it.
            LoadSr = sr.ReadLine();
            sr.Close();
            if (LoadSr == "TrueSelect")
            {
                isFirst = false ;
            }
        }
        else
        {
            isFirst = true;
        }

    }

    // Update is called once per frame
    void Update()
    {
        curTime += Time.deltaTime;
        // With WaitTime at 2, the panel appears once 5 s have passed since Start; clearing isFirst
        // below makes this fire only once.
        if (curTime >= (loginSet.WaitTime+3) && isFirst == true)
        {
            StreamWriter sw1 = new StreamWriter(Application.persistentDataPath + "/Select_Login.json");
            sw1.Write("TrueSelect");
            sw1.Close();
            touchGame.GetComponent<UITouchManage>().enabled = false;
            Select.SetActive(true);
            an.enabled = true;
            isFirst = false;
            StartCoroutine(animationCrn());
        }
    }

    public IEnumerator animationCrn()
    {
        yield return  new  WaitForSeconds(2f);
        an.enabled = false;
    }
}
