// Stand-in for the DOTween plug-in: the scripts only name the namespace DG.Tweening, so it holds one empty class.
namespace DG.Tweening
{
    public static class DOTween { }
}
