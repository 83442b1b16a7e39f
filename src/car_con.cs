/*
 * stop_car sets the Animator's stop bool, waits stop_time seconds, then clears it; it must be run
 * as a coroutine.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 小车：点击时播放停车动画，stop_time 秒后继续
/// </summary>
public class car_con : MonoBehaviour {
	public float stop_time = 1f;

	public IEnumerator stop_car() {
		GetComponent<Animator>().SetBool("stop", true);
		yield return new WaitForSeconds(stop_time);
		GetComponent<Animator>().SetBool("stop", false);
	}
}
