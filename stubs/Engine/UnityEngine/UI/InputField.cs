// Stand-in for Unity's UI InputField: the typed text.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : UIBehaviour
    {
        public string text { get; set; } = "";
    }
}
