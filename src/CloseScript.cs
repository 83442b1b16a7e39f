/*
 * Shows objs only while SpriteBtCon.curNum is 2; on Escape, or 0.3 seconds after clickBt, it
 * resets curNum to 0, sets isClose, hides web2 and parentObj and shows touchsa.
 */
using UnityEngine;

public class CloseScript : MonoBehaviour
{
    public GameObject parentObj;
    public GameObject objs;

    public GameObject web2;


    public GameObject touchsa;
  

    public static bool isClose;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (SpriteBtCon.curNum == 2)
        {
            objs.SetActive(true);
        }
        else
        {
            objs.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            InvokeClick();
        }
    }



    public void clickBt()
    {
        Invoke("InvokeClick", 0.3f);
    }




    public void InvokeClick()
    {
        // With curNum at 0, any later Update takes the branch that hides objs.
        SpriteBtCon.curNum = 0;
        isClose = true;
      web2.SetActive(false);
        parentObj.SetActive(false);
        touchsa.SetActive(true);
    }

}
