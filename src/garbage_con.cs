/*
 * Copies get into the lid animator's "open" flag each frame and then clears it. The lid therefore
 * stays open only while another script sets get to true every frame.
 */
using UnityEngine;

public class garbage_con : MonoBehaviour
{
	public Animator ani;

	public Animator gaizi_ani;

	public bool get;

	public AudioSource As;

	private void Start()
	{
	}

	private void Update()
	{
		if (gaizi_ani != null)
		{
			gaizi_ani.SetBool("open", get);
		}
		get = false;
	}
}
