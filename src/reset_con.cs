/*
 * Runs once at scene start to prepare the persistent folders, then loads the "1ui" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;

public class reset_con : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // character_json, _pic and PrefabsData are created only when missing, so their contents
        // survive. item_json is always left empty: if it exists, it is deleted recursively and
        // recreated.
        if (Directory.Exists(Application.persistentDataPath + "/character_json") == false)
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/character_json");
        }
        if (Directory.Exists(Application.persistentDataPath + "/_pic") == false)
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/_pic");
        }
        if (Directory.Exists(Application.persistentDataPath + "/PrefabsData") == false)
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/PrefabsData");
        }
        if (Directory.Exists(Application.persistentDataPath + "/item_json") == false)
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/item_json");
        }
        else
        {
            Directory.Delete(Application.persistentDataPath + "/item_json", true);
            Directory.CreateDirectory(Application.persistentDataPath + "/item_json");
        }
        // Loading happens only after every folder exists, so the next scene can rely on them being
        // present.
        SceneManager.LoadScene("1ui");
    }
}
