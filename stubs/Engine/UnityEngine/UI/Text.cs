// Stand-in for Unity's UI Text: keeps the string and font size; draws nothing.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Text : UIBehaviour
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;
    }
}
