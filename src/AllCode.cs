/*
 * Each frame, any set result flag is turned into its message on text and then cleared; if several
 * are set in one frame, the last one checked wins.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 激活结果提示：testhttp 设置结果标志，这里显示对应的信息并清除已显示的标志
/// </summary>
public class AllCode : MonoBehaviour {
	public bool isDataTrue;
	public bool isDataNull;
	public bool isDataFaile;
	//去激活界面之前所在的场景
	public static SceneType st;
	public Text text;

	void Update () {
		if (isDataTrue) {
			isDataTrue = false;
			text.text = "激活成功";
		}
		if (isDataNull) {
			isDataNull = false;
			text.text = "验证码无效";
		}
		if (isDataFaile) {
			isDataFaile = false;
			text.text = "验证码使用次数完毕";
		}
	}
}
