/*
 * Mutes all audio for the first two seconds of the scene, and lets other code mute or unmute it
 * later.
 */
using UnityEngine;

public class listener_wait : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AudioListener.volume = 0;
		Invoke ("open_listener_true", 2.0f);
	}

	public void open_listener() {
		// Unmuting here waits one second.
		Invoke ("open_listener_true", 1.0f);
	}
	public void open_listener_true() {
		AudioListener.volume = 1.0f;
	}
	public void close_listener() {
		AudioListener.volume = 0;
	}
}
