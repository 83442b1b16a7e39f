using UnityEngine;

/// <summary>
/// Opens the BtDayin panel, hides the touches and leaves main UI level.
/// </summary>
public class BtControl:MonoBehaviour
{
    public GameObject BtDayin;
    public GameObject Touchs;

    // Use this for initialization
    void Start()
    {

       
        
	}
	
	// Update is called once per frame
	void Update()
    {


      

    }



    public void click()
    {
       
        BtDayin.SetActive(true);
        Touchs.SetActive(false);
        // Cleared so QuitBtCon knows a sub-panel is open; BtClose sets it back.
        QuitBtCon.MainUILevel = false;
    }
}
