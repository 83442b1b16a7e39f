using UnityEngine;

public class SnowEvent : MonoBehaviour {
    public ParticleSystem[] PSs;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void PlayPS()
    {
        // Plays every system in PSs. An empty array does nothing.
        for(int i=0;i<PSs.Length;i++)
        {
            PSs[i].Play();
        }
    }
}
