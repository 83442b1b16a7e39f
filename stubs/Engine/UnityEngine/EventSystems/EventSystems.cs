// Stand-in for Unity's event system types: UIBehaviour, PointerEventData and the pointer and drag handler interfaces.
// Nothing dispatches pointer events: a test calls the handler methods itself, e.g. OnPointerDown(new PointerEventData { position = p }).
namespace UnityEngine.EventSystems
{
    /// <summary>Base of the UI components; a GameObject that gets one has a RectTransform.</summary>
    public class UIBehaviour : MonoBehaviour { }

    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}
