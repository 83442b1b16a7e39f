/*
 * Keeps a UI Image showing the sprite for the current FileStartCreate.language, with two variants
 * per language. Each frame Update reads the static isRefesh flag: false selects index 0 and true
 * selects index 1. The chosen sprite becomes the Image's overrideSprite, and the Image is then
 * resized to it. The flag is shared by every instance; Start clears it and LoadUI.close sets it,
 * so the change to the second variant follows that close.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImaCon : MonoBehaviour
{
    /// <summary>
    /// Each language array holds two sprites: index 0 is shown while isRefesh is false and index 1
    /// once it is true. The initializers only give the default length; the Inspector supplies the
    /// contents.
    /// </summary>
    public Sprite[] sprs = new Sprite[2];
    public Sprite[] ENsprs = new Sprite[2];
    public Sprite[] Spaprs = new Sprite[2];
    public Sprite[] Gerprs = new Sprite[2];
    public Sprite[] Freprs = new Sprite[2];
    public Sprite[] Japanese = new Sprite[2];
    public Sprite[] Arabic = new Sprite[2];
    public Sprite[] Russian = new Sprite[2];
    public Sprite[] Thai = new Sprite[2];
    public Sprite[] Portuguese = new Sprite[2]; //葡萄牙语
    public Sprite[] Korean = new Sprite[2];
    // Use this for initialization
    void Start()
    {
        // isRefesh is static, so any ImaCon that starts puts every instance back on the index 0
        // sprites, even after LoadUI.close has set it.
        isRefesh = false;
    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame, so a change to FileStartCreate.language or isRefesh shows on the
        // next frame without any other call.
        if (ImaCon.isRefesh)
        {
            // Example: English with isRefesh true assigns ENsprs[1]. A language value with no case
            // falls to default and leaves the last assigned sprite in place.
            switch ((int)FileStartCreate.language)
            {
                case (int)Language.English:
                    // overrideSprite is drawn in place of the Image's sprite, and SetNativeSize
                    // then resizes the RectTransform to that sprite's pixel size, so the rect
                    // follows each language's own sprite.
                    GetComponent<Image>().overrideSprite = ENsprs[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.Chinese:
                    GetComponent<Image>().overrideSprite = sprs[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.Spanish:
                    GetComponent<Image>().overrideSprite = Spaprs[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.German:
                    GetComponent<Image>().overrideSprite = Gerprs[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.French:
                    GetComponent<Image>().overrideSprite = Freprs[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.Japanese:
                    GetComponent<Image>().overrideSprite = Japanese[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.Arabic:
                    GetComponent<Image>().overrideSprite = Arabic[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.Russian:
                    GetComponent<Image>().overrideSprite = Russian[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.Thai:
                    GetComponent<Image>().overrideSprite = Thai[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.Portuguese:
                    GetComponent<Image>().overrideSprite = Portuguese[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                case (int)Language.Korean:
                    GetComponent<Image>().overrideSprite = Korean[1];
                    GetComponent<Image>().SetNativeSize();
                    break;
                default:
                    break;
            }
        }
        else
        {
            // This is the same mapping using index 0, which holds until LoadUI.close sets
            // isRefesh.
            switch ((int)FileStartCreate.language)
          {
              case (int)Language.English:
                  GetComponent<Image>().overrideSprite = ENsprs[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.Chinese:
                  GetComponent<Image>().overrideSprite = sprs[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.Spanish:
                  GetComponent<Image>().overrideSprite = Spaprs[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.German:
                  GetComponent<Image>().overrideSprite = Gerprs[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.French:
                  GetComponent<Image>().overrideSprite = Freprs[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.Japanese:
                  GetComponent<Image>().overrideSprite = Japanese[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.Arabic:
                  GetComponent<Image>().overrideSprite = Arabic[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.Russian:
                  GetComponent<Image>().overrideSprite = Russian[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.Thai:
                  GetComponent<Image>().overrideSprite = Thai[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.Portuguese:
                  GetComponent<Image>().overrideSprite = Portuguese[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              case (int)Language.Korean:
                  GetComponent<Image>().overrideSprite = Korean[0];
                  GetComponent<Image>().SetNativeSize();
                  break;
              default:
                  break;
          }
        }
    }
    /// <summary>
    /// Shared by all instances: Start here and LoadUI.close write it, and Update reads it every
    /// frame.
    /// </summary>
    public static bool isRefesh = false;
}
