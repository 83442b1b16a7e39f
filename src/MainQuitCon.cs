using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// The back key on the main UI goes to the loading screen, which then loads "1ui".
/// </summary>
public class MainQuitCon : MonoBehaviour
{
    public static bool MainUI;
    // Use this for initialization
    void Start()
    {
        MainUI = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Only while MainUI is true, which Start sets.
        if (Input.GetKeyDown(KeyCode.Escape) && MainUI)
        {
            print(MainUI);
            Global.GetInstance().LoadName = "1ui";
            SceneManager.LoadScene("Loading");
        }
    }
}
