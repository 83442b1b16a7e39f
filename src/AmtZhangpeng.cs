/// <summary>
/// 帐篷：isOver 为真时角色不在帐篷里（进帐篷时 Player 清除，拖出来时 TouchManage 设置）
/// </summary>
public class AmtZhangpeng : AnimationControl
{
    public static bool isOver = true;
}
