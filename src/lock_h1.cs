/*
 * Click fires the turn trigger on this object's Animator.
 */
using UnityEngine;

/// <summary>
/// 锁：点击时播放锁的动画
/// </summary>
public class lock_h1 : MonoBehaviour {
	public void Click() {
		GetComponent<Animator>().SetTrigger("turn");
	}
}
