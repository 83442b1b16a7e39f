/*
 * While AR_show on this object reports isTrue, every object in objs grows from zero to full scale
 * over the first half second. When isTrue turns false the timer resets and every object is hidden,
 * so the grow-in plays again next time.
 */
using UnityEngine;

public class SpineShow : MonoBehaviour {

    public GameObject[] objs;

    private float curTime;


	// Use this for initialization
	void Start () {
        curTime = 0;
	}
	
	// Update is called once per frame
	void Update () {
	    if(GetComponent<AR_show>().isTrue)
        {
            curTime += Time.deltaTime;
            for(int a=0;a<objs.Length;a++)
            {
                objs[a].SetActive(true);
                // This scale is overwritten below in the same frame, so the zero scale never
                // shows.
                objs[a].transform.localScale = Vector3.zero;
            }
            if(curTime<=0.5f)
            {
                for(int a=0;a<objs.Length;a++)
                {
                    // The scale is curTime times two, so at 0.25 s the objects are at half size.
                    objs[a].transform.localScale = Vector3.Lerp(Vector3.zero,Vector3.one,curTime*2);
                }
            }
            else
            {
                for(int a=0;a<objs.Length;a++)
                {
                    objs[a].transform.localScale = Vector3.one;
                }
            }
        }
        else
        {
            curTime = 0;
            for(int a=0;a<objs.Length;a++)
            {
                objs[a].transform.localScale = Vector3.zero;
                objs[a].SetActive(false);
            }
        }
        
	}
}
