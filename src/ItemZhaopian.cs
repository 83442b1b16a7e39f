using UnityEngine;

/// <summary>
/// 照片：掉下来的礼物是照片时不销毁、不弹跳（见 MoveLiwu）
/// </summary>
public class ItemZhaopian : MonoBehaviour {
}
