// Stand-in for Unity's UI ScrollRect and Scrollbar: the scroll position is the scrollbar's value; nothing moves.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        /// <summary>Set by whoever builds the scene, as the inspector does.</summary>
        public Scrollbar horizontalScrollbar { get; set; }
    }

    public class Scrollbar : UIBehaviour
    {
        public float value { get; set; }
    }
}
