/*
 * Makes this object's SpriteRenderer blink by toggling it every wait_time seconds. The timer
 * returns to zero on each toggle, so time past the threshold is not carried over.
 */
using UnityEngine;

public class auto_turn : MonoBehaviour
{
	public float timer;

	public float wait_time;

	private SpriteRenderer renderer;

	private void Start()
	{
		renderer = GetComponent<SpriteRenderer>();
		timer = 0f;
	}

	private void Update()
	{
		timer += Time.deltaTime;
		// A wait_time of zero or less toggles the sprite every frame.
		if (timer >= wait_time)
		{
			renderer.enabled = !renderer.enabled;
			print("fuck");
			timer = 0f;
		}
	}
}
