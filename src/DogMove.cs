/*
 * While the dog is dragged, CameraMove pans the camera when the dog nears a side of the view; back
 * then walks the dog's parent to startPos at speed units per second.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 玩具狗（"wanjugou" 的第一个子物体）：拖动时靠近屏幕边缘移动摄像机，放下后走回原来的位置
/// </summary>
public class DogMove : MonoBehaviour {
	//开始拖动时狗的位置
	public Vector3 startPos;
	public float speed = 2f;

	//拖到屏幕边缘时移动摄像机
	public void CameraMove() {
		// Viewport x is 0 at the left edge and 1 at the right, so these tests pick out the outer
		// quarters.
		if (Camera.main.WorldToViewportPoint(transform.position).x < 0.25) {
			GameObject.Find("Main Camera").GetComponent<CameraControl>().moveleft(Camera.main.WorldToViewportPoint(transform.position).x);
		}
		if (Camera.main.WorldToViewportPoint(transform.position).x > 0.75) {
			GameObject.Find("Main Camera").GetComponent<CameraControl>().moveright(Camera.main.WorldToViewportPoint(transform.position).x);
		}
	}

	//走回开始拖动的位置
	public IEnumerator back() {
		Transform dog = transform.parent;
		while (dog.position != startPos) {
			dog.position = Vector3.MoveTowards(dog.position, startPos, speed * Time.deltaTime);
			yield return null;
		}
	}
}
