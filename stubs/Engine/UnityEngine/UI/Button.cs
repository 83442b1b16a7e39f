// Stand-in for Unity's UI Button: onClick listeners, interactable; OnPointerClick clicks it as a tap does.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Button : UIBehaviour, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        /// <summary>Not copied by Instantiate: a clone starts with no listeners.</summary>
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
        public bool interactable { get; set; } = true;

        /// <summary>A tap: runs onClick only if the button is active, enabled and interactable.</summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) onClick.Invoke();
        }
    }
}
