/*
 * Each method loads one named scene, for use as a click handler.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 入口（"Enter" 和 "ms_shengdanshu_01"）：点击后进入积木场景或圣诞树场景
/// </summary>
public class Enter : MonoBehaviour {
	public void EnterjimuScene() {
		SceneManager.LoadScene("jimu");
	}

	public void EnterShengdanshuScene() {
		SceneManager.LoadScene("shengdanshu");
	}
}
