using UnityEngine;

public class gogogo : MonoBehaviour {
    public bool isTrue;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // The bool is set every frame while isTrue holds; it is never cleared here.
        if (isTrue)
        {
            GetComponent<Animator>().SetBool("go", true);
        }
	}
}
