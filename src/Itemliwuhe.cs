/// <summary>
/// 礼物盒：放在盒子里的物品取盒子的位置（见 Item.LoadPosInfo）
/// </summary>
public class Itemliwuhe : Item {
}
