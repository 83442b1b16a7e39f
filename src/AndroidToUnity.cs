/*
 * Polls a result string delivered from the Android side through onMsgFromAndroid. The first frame
 * it equals "TRUE", Update writes a login marker file and starts the switch to the Loading scene,
 * and isChange keeps that from happening again.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AndroidToUnity : MonoBehaviour 
{
	public bool isDataTrue=false;
	public string LastResult;
	bool isChange;

	void Start () 
	{
        //这个主要是判断是不是切换场景，为了避免两次进入战斗场景
		isChange = false;
	}	
	void Update () 
	{
        //对数据进行判断是激活之后才可以了解AR相关，才能进行后续的操作，需要先切换场景再进行判断
		if (LastResult == "TRUE") 
		{
			isDataTrue = true;
		}
		else
		{
			isDataTrue = false;
		}
        if (isDataTrue == true)
        {
            if (isChange == false)
            {
                // Passing false overwrites the marker file instead of appending to it.
                StreamWriter sw = new System.IO.StreamWriter(Application.persistentDataPath + "/AR_Login.json",false );
                sw.Write("TrueLogin");
                sw.Close();
                StartCoroutine(GoScene());
            }
            isChange = true;
        }
	}
    IEnumerator GoScene()
    {
        Global.GetInstance().LoadName = "01";
        SceneManager.LoadScene("Loading");
        yield return null;
    }

    public void onMsgFromAndroid(string msg)
	{
		LastResult = msg;
	}
}
