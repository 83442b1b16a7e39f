using UnityEngine;
using UnityEngine.SceneManagement;

public class START : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Scene "01" loads five seconds after this object starts.
        Invoke("to_00",5f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void to_00()
    {
        SceneManager.LoadScene("01");
    }
}
