/*
 * Base class for the per-scene classes that turn the name in getname into an AR slot to activate.
 * ActiveAR shows a ToonMagic effect on ARChar[Num] and, three seconds later, sets that slot's
 * AR_show.isTrue. It does this only when GetMainPhoto finds a saved photo for Housename or getname
 * equals ARHouseName; otherwise it shows UISet. The static isHouseLoad records which case ran
 * last, and GetBack reads it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scene_change : MonoBehaviour 
{
    public string getname;
    public string Housename;
    public string ARHouseName;
    public GameObject[] ARChar;
    /// <summary>
    /// Static, so every instance of every subclass shares it; Start resets it to false.
    /// </summary>
    public static bool isHouseLoad;
    public GameObject UISet;
    //获得小怪图片
    public bool[] isGet;
    public GameObject ToonMagic;

    public SceneData sd=new SceneData();
	// Use this for initialization
	void Start () 
    {
		getname = null;
        isHouseLoad = false;

    }
	// Update is called once per frame
	void Update () 
    {
        
    }
	/// <summary>
	/// Cleans this instance.
	/// </summary>
	public void clean()
	{
		// isGet must be at least as long as ARChar, because each index up to ARChar.Length - 1 is
		// written.
		for(int i = 0;i < ARChar.Length;i++)
		{
			isGet[i] = false;
		}
	}
	public void reset()
	{
        for(int i=0;i<11;i++)
        {
            
        }
	}
	public void ActiveAR(int Num,bool is1024=false)
	{
        clean();
		if(GetMainPhoto(Housename))
		{
            isHouseLoad = true;
			GameObject temp = Instantiate(ToonMagic, ARChar[Num].transform);
			float effectScale = 0f;
			// effectScale ends up holding the curnum of the last slot, and that value scales the effect.
			for (int i = 1; i < ARChar.Length; i++)
			{
				// The loop starts at 1, so ARChar[0] is never reset here.
				ARChar[i].GetComponentInChildren<AR_show>().back();
                ARChar[i].GetComponentInChildren<AR_show>().isTrue = false;
                effectScale = ARChar[i].GetComponentInChildren<AR_show>().curnum;
            }
			temp.transform.position = new Vector3(ARChar[Num].transform.position.x, ARChar[Num].transform.position.y + 128,ARChar[Num].transform.position.z);
			// For example, effectScale = 2 gives a scale of 0.2, or 0.14 for 1024 targets.
			temp.transform.localScale = new Vector3(0.1f*effectScale,0.1f*effectScale,0.1f*effectScale);
            if(is1024)
            {
                temp.transform.localScale = new Vector3(0.07f * effectScale, 0.07f * effectScale, 0.07f * effectScale);
            }
			StartCoroutine(WaitOpenEye(Num));
			isGet[Num - 1] = true;
			getname=null;
		}
		else
		{
            isHouseLoad = false;
			PutUI();
            getname = null;
        }
	}
	/// <summary>
	/// True when _pic/&lt;name&gt;.png exists under persistentDataPath or when getname equals
	/// ARHouseName.
	/// </summary>
	public virtual bool GetMainPhoto(string name)
	{
		string path =Application.persistentDataPath +"/_pic/"+name+".png";
		
        if (System.IO.File.Exists(path) || getname == ARHouseName)
        {
            return true;
        }
        else
        {
            return false;
        }
	}
	public void PutUI()
	{
		UISet.SetActive(true);
	}
    private IEnumerator WaitOpenEye(int num)
    {
        yield return new WaitForSeconds(3);
        ARChar[num].GetComponentInChildren<AR_show>().isTrue = true;
    }
}
