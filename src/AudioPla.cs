/*
 * Picks this object's audio clip for the current language once at start. AuPlay then plays
 * whatever was chosen.
 */
using UnityEngine;

public class AudioPla : MonoBehaviour {
	public AudioClip[] audioClip;
	// Use this for initialization
	void Start () {
		// Stopping first keeps a clip set to play on awake from running in the wrong language.
		GetComponent<AudioSource>().Stop();
		// Slots follow a fixed order, English 0 through Korean 10, so audioClip needs eleven
		// entries in that order. Any other language keeps the existing clip.
		switch (FileStartCreate.language) {
		case Language.English:
			GetComponent<AudioSource> ().clip = audioClip [0];
			break;
		case Language.Chinese:
			GetComponent<AudioSource> ().clip = audioClip [1];
			break;
		case Language.Spanish:
			GetComponent<AudioSource> ().clip = audioClip [2];
			break;
		case Language.German:
			GetComponent<AudioSource> ().clip = audioClip [3];
			break;
		case Language.French:
			GetComponent<AudioSource> ().clip = audioClip [4];
			break;
		case Language.Japanese:
			GetComponent<AudioSource> ().clip = audioClip [5];
			break;
		case Language.Arabic:
			GetComponent<AudioSource> ().clip = audioClip [6];
			break;
		case Language.Russian:
			GetComponent<AudioSource> ().clip = audioClip [7];
			break;
		case Language.Thai:
			GetComponent<AudioSource> ().clip = audioClip [8];
			break;
		case Language.Portuguese:
			GetComponent<AudioSource> ().clip = audioClip [9];
			break;
		case Language.Korean:
			GetComponent<AudioSource> ().clip = audioClip [10];
			break;
		default:
			break;
		}


	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void AuPlay() {
		GetComponent<AudioSource>().Play();
	}
}
