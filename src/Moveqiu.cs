/*
 * InsObj clones this block as its own child at the same pose and keeps its name; OnDown marks no
 * drag in progress and eases the block back to scale one.
 */
using UnityEngine;

/// <summary>
/// 道具栏（"daoju"）里的积木：点击时马上生成一块同样的积木作为第二个子物体，供拖出
/// </summary>
public class Moveqiu : MonoBehaviour {
	//没有积木正在被拖动
	public static bool ismove = true;

	public void InsObj() {
		GameObject obj = Instantiate(gameObject, transform.position, transform.rotation, transform);
		obj.name = gameObject.name;
	}

	//松手：积木变回原来大小（TouchManage 对这种积木不调用 ChangeLittle）
	public void OnDown() {
		ismove = true;
		StartCoroutine(GetComponent<jimuItem>().ChangeLittle());
	}
}
