/*
 * Sets the camera size from the screen shape, plays Ass in Start and again on the first frame that
 * closePanel is false, hides Panel whenever closePanel is true, and saves data through
 * FileStartCreate.StoreData when destroyed.
 */
using UnityEngine;

public class ChangeCamera : MonoBehaviour
{
    public GameObject Panel;
    public static bool closePanel = false;
    public AudioSource Ass;


    private bool isFirst;

    // Use this for initialization
    void Start()
    {
        // The float cast avoids integer division: 1024x768 gives 1.33 and takes size 7.17, while
        // 1920x1080 gives 1.78 and keeps the default.
        if ((float)Screen.width / Screen.height < 1.5)
        {
            Camera.main.orthographicSize = 7.17f;
        }
        
        if (!closePanel)
        {
            Ass.Play();
        }

        isFirst = false;



    }

    // Update is called once per frame
    void Update()
    {
        if (closePanel)
        {
            Panel.SetActive(false);
        }
        else
        {
            if (!isFirst)
            {
                Ass.Play();
                isFirst = true;
            }
        }
    }

    void OnDestroy()
    {

      
        FileStartCreate.StoreData();
    }


  

 
}
