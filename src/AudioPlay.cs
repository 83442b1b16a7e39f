/*
 * Wraps one AudioSource whose clip is swapped before each play: every play_ method assigns a fixed
 * clip and restarts playback, so a new call cuts off the sound already playing.
 */
using UnityEngine;

public class AudioPlay : MonoBehaviour {
    public bool ui_bgm;
    public AudioSource _audio;
    public AudioClip hold_audio;
    public AudioClip touch1_audio;
    public AudioClip touch2_audio;
	public AudioClip audio_clip;

	// Use this for initialization
	void Start () {
        if (ui_bgm)
        {
            // With ui_bgm set, just_play runs loginSet.WaitTime plus 0.5 s after Start and plays
            // whatever clip the source already holds.
            Invoke("just_play", loginSet.WaitTime+0.5f);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void play_hold()
    {
        _audio.clip = hold_audio;
        _audio.Play();
    }
    public void play_touch1()
    {
        _audio.clip = touch1_audio ;
        _audio.Play();
    }
    public void play_touch2()
    {
        _audio.clip = touch2_audio;
        _audio.Play();
    }
	public void play_muma()
	{
		_audio.clip = audio_clip;
		_audio.Play();
	}
    public void just_play()
    {
        _audio.Play();
    }

}
