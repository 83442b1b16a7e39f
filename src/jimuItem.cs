/*
 * ChangeBig and ChangeLittle run as coroutines that ease localScale to big or to one at speed per
 * second; ShootRay parents the block to whatever a ray along world forward hits within 200 units.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 积木：拿起时变大，放下时变回原来大小，松手时放到下面的物体上
/// </summary>
public class jimuItem : MonoBehaviour {
	public float big = 1.2f;
	public float speed = 2f;
	private Vector3 size;

	public IEnumerator ChangeBig() {
		return ChangeSize(Vector3.one * big);
	}

	public IEnumerator ChangeLittle() {
		return ChangeSize(Vector3.one);
	}

	//后开始的变化取代前一个
	IEnumerator ChangeSize(Vector3 to) {
		size = to;
		// A newer call overwrites size, so the older loop stops on its next frame.
		while (size == to && transform.localScale != to) {
			transform.localScale = Vector3.MoveTowards(transform.localScale, to, speed * Time.deltaTime);
			yield return null;
		}
	}

	//松手时积木放到它下面的物体上
	public void ShootRay() {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, Vector3.forward, out hit, 200)) {
			transform.parent = hit.collider.transform;
		}
	}
}
