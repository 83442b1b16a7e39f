using UnityEngine;

/// <summary>
/// Holds a hit point and two animators; Start and Update do nothing.
/// </summary>
public class lankuang_con : MonoBehaviour {

    public Transform hit_point;
    public Animator qiukuang;
    public Animator lanban;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
