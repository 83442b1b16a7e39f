/*
 * Each frame, huacecon is active only while SpriteBtCon.curNum equals thisNum. openU opens a
 * product web page in the browser.
 */
using UnityEngine;
using UnityEngine.UI;

public class huace : MonoBehaviour
{

    public float thisNum;
    public GameObject huacecon;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (SpriteBtCon.curNum == thisNum)
        {
            huacecon.SetActive(true);
        }
        else
        {
            huacecon.SetActive(false);
        }
    }

    public void openU()
    {
        Application.OpenURL("http://www.studio.example/product_en.html");
    }
}
