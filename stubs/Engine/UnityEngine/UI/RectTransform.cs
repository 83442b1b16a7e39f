// Stand-in for Unity's RectTransform: a Transform that UI objects have instead of the plain one.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        /// <summary>Puts a RectTransform in place of the GameObject's Transform, keeping its place in the hierarchy and its local values.</summary>
        internal static void Replace(GameObject g)
        {
            var old = g.transform;
            if (old is RectTransform) return;
            var rt = new RectTransform { go = g, parent_ = old.parent_, localPosition = old.localPosition, localRotation = old.localRotation, localScale = old.localScale };
            rt.children.AddRange(old.children);
            foreach (var c in old.children) c.parent_ = rt;
            if (old.parent_ != null) old.parent_.children[old.parent_.children.IndexOf(old)] = rt;
            g.components[g.components.IndexOf(old)] = rt;
            g.transform = rt;
        }
    }
}
