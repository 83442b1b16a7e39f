/*
 * When thename is "AR_Login", writes "TrueLogin" to AR_Login.json under persistentDataPath, sets
 * Global's LoadName to "01" and loads the Loading scene.
 */
using UnityEngine;
using System.IO;
using UnityEngine.SceneManagement;
public class LoginTest : MonoBehaviour
{
    public string thename; 
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (thename == "AR_Login")
        {
            Go();
        }
	}
    public void Go()
    {
        // The false argument overwrites any earlier contents instead of appending.
        StreamWriter sWriter = new StreamWriter(Application.persistentDataPath + "/" + "AR_Login" + ".json", false);
        sWriter.Write("TrueLogin");
        sWriter.Close();
        Global.GetInstance().LoadName = "01";
        SceneManager.LoadScene("Loading");
    }
}
