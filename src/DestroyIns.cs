using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class DestroyIns : MonoBehaviour {
    public float WaitTime = 0;

	// Use this for initialization
	void Start () {
        // Removes this object WaitTime seconds after Start.
        Invoke("DestroyObject", WaitTime);
	}

    void DestroyObject()
    {
        Destroy(gameObject);
    }
	// Update is called once per frame
	void Update () {
		
	}

    
}
