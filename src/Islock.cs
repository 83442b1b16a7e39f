using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO;

public class Islock : MonoBehaviour {

	public Sprite[] sp;
	public xialalan xialalan;
	private Image image = null;
	private Animator am = null;
	public string houseName = null;
	private string HouseName;
	private bool isHave;

	// Use this for initialization
	void Start () {
		am=GetComponent<Animator>();
		image=GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		// A house counts as unlocked once persistentDataPath/_pic/<houseName>.png exists. This is
		// checked every frame, so a newly saved picture unlocks it at once.
		if (File.Exists(Application.persistentDataPath +"/_pic/"+houseName+".png")) {
			image.sprite = sp[0];
			isHave=true;
		}else{
			image.sprite=sp[1];
			isHave=false;
		}
	}
    public void GoHome(string Name)
    {
        // Picking the house already loaded plays "turn", the same as a locked one.
        if (isHave&&Name!=SceneManager.GetActiveScene().name)
        {
            HouseName = Name;
            Camera.main.GetComponent<MaskScript>().go = true;
            // The 0.8 s delay lets the mask transition run before the scene loads.
            Invoke("WaitGoHouse", 0.8f);
            xialalan.HideImage();
        }
        else
        {
            am.SetTrigger("turn");
        }
    }
    public void WaitGoHouse()
    {
        SceneManager.LoadScene(HouseName);
    }
}
