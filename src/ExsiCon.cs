using UnityEngine;

public class ExsiCon : MonoBehaviour {
    public ParticleSystem ps1;
    public ParticleSystem ps2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Plays both particle systems at once. Neither is stopped here.
    /// </summary>
    public void myclick()
    {
        ps1.Play();
        ps2.Play();
    }
}
