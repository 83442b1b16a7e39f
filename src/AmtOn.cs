using UnityEngine;

/// <summary>
/// Holds two Animator references and has no behaviour of its own.
/// </summary>
public class AmtOn : MonoBehaviour {

    public Animator an1;
    public Animator an2;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
