using UnityEngine;

public class spinecontrol : MonoBehaviour {
    public bool isEnd;
    public GameObject[] objs;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // A SetEnd call takes effect on the next frame: every object in objs, each needing an
        // Animator, gets the trigger once, then the flag clears.
        if(isEnd==true)
        {
            for (int i = 0;i<objs.Length;i++)
            {
                objs[i].GetComponent<Animator>().SetTrigger("cha");
            }
            isEnd = false;
        }
    }

    //产生一个音主角要发音的信号
    public void SetEnd()
    {

        isEnd = true;
    }
}
