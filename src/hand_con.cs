/*
 * Copies get into the animator's left_get or right_get flag each frame, depending on left, and
 * then clears it. Another script must set get every frame to hold the pose.
 */
using UnityEngine;

public class hand_con : MonoBehaviour
{
	public Animator ani;

	public bool get;

	public bool left;

	public BoxCollider collider;

	private void Start()
	{
		collider = GetComponent<BoxCollider>();
	}

	private void Update()
	{
		if (left)
		{
			left_hand();
		}
		else
		{
			right_hand();
		}
		get = false;
		// Turns the BoxCollider back on once this object has no child transforms. If it is
		// disabled while a child is still attached, it stays off until the last child is gone.
		if (!collider.enabled && base.gameObject.transform.childCount == 0)
		{
			collider.enabled = true;
		}
	}

	public void left_hand()
	{
		ani.SetBool("left_get", get);
	}

	public void right_hand()
	{
		ani.SetBool("right_get", get);
	}
}
