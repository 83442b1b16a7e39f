/*
 * Closes a panel by hiding parents and showing tous, either at once on Escape or 0.3 seconds after
 * click, and sets QuitBtCon.MainUILevel to true.
 */
using UnityEngine;

public class BtClose:MonoBehaviour
{
    public GameObject parents;
    public GameObject tous;

    // Use this for initialization
    void Start()
    {
	}
	
	// Update is called once per frame
	void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            InvokeClick();
        }


    }



    public void click()
    {


        Invoke("InvokeClick", 0.3f);
    }


    public void InvokeClick()
    {
   


        parents.SetActive(false);
        tous.SetActive(true);
        QuitBtCon.MainUILevel = true;
    }
}
