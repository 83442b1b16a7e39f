using UnityEngine;

public class setcon : MonoBehaviour {
    public GameObject[] ans=new GameObject[3];

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    //让ans为false  只有一个为true
    public void setObj(int num)  
    {
        // Three entries are expected. num must be 0 to 2, or the index throws after every entry is
        // already hidden.
        for (int i = 0; i < 3; i++)
        {
            ans[i].SetActive(false);
        }

        ans[num].SetActive(true);
        
    }
}
