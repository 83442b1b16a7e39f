// Stand-in for Unity's UI Image: keeps the sprite, the override sprite and the colour; draws nothing.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Image : UIBehaviour
    {
        Sprite overrideSprite_;
        public Sprite sprite { get; set; }
        /// <summary>The sprite shown: the override when one is set, else sprite.</summary>
        public Sprite overrideSprite { get => overrideSprite_ != null ? overrideSprite_ : sprite; set => overrideSprite_ = value; }
        public Color color { get; set; } = Color.white;
        public void SetNativeSize() { }
    }
}
