/*
 * Keeps this object's AudioSource disabled for the first 1.5 seconds after Start, then enables it
 * through an Invoke of OpenAs.
 */
using UnityEngine;

public class TextAudioCon : MonoBehaviour
{
	public AudioSource As;

	private void Start()
	{
		As = GetComponent<AudioSource>();
		As.enabled = false;
		Invoke("OpenAs", 1.5f);
	}

	public void OpenAs()
	{
		As.enabled = true;
	}

	private void Update()
	{
	}
}
