/*
 * Mirrors a child camera's render texture onto a material each frame while motion is true, and on
 * request saves that texture as a square PNG. Capture reads the texture into a Texture2D and
 * centers it on a white square. It then writes the file under persistentDataPath named after this
 * GameObject, reports that name to Scene_change and disables the camera. Start must run before
 * Update or GetTexture_1 so the camera is set.
 */
using UnityEngine;
using System.IO;

public class MyGetTexture_1 : MonoBehaviour
{
    private Camera RenderTextureCamera;
    public GameObject Region_Capture;
    public Material myMat;
    public bool motion = true;

    // Use this for initialization
    void Start()
    {
        RenderTextureCamera = Region_Capture.GetComponentInChildren<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        if (motion && RenderTextureCamera.targetTexture)
        {
            myMat.SetTexture("_MainTex", RenderTextureCamera.targetTexture);                   //カメラのテクスチャを反映
        }
    }

    public void GetTexture_1()
    {

        //テクスチャが作成されたことを確認
        if (RenderTextureCamera.targetTexture)
        {

            //テクスチャをアクティブにする
            RenderTexture.active = RenderTextureCamera.targetTexture;

            //保存するピクセル範囲の指定
            Rect cropRect = new Rect(0, 0, RenderTextureCamera.targetTexture.width, RenderTextureCamera.targetTexture.height);

            // The square's side is the capture height.
            Texture2D background = new Texture2D((int)cropRect.height, (int)cropRect.height, TextureFormat.RGB24, false);              // 正方形の背景になる
            Texture2D texture = new Texture2D((int)cropRect.width, (int)cropRect.height, TextureFormat.RGB24, false);

            // 読み込み実行
            texture.ReadPixels(cropRect, 0, 0);
            texture.Apply();

            // 背景画素設定
            int width = texture.width;
            int height = texture.height;
            // Whites out the whole square so the side margins left by the pasted image stay white.
            for (int x = 0; x < height; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    background.SetPixel(x, y, Color.white);
                }
            }

            // texture全体を背景textureの中央に配置
            Color32[] texcolor = texture.GetPixels32();              // 対象textureを配列化
            // For a 480 wide, 640 tall capture, the image lands at x = (640 - 480) / 2 = 80.
            background.SetPixels32((height - width) / 2, 0, width, height, texcolor);              // 縦位置は0で横のみずらす
            byte[] bin = background.EncodeToPNG();

            File.WriteAllBytes(Application.persistentDataPath + "/_pic/" + this.gameObject.name + ".png", bin);
            // Both textures are only needed for the file.
            Destroy(texture);
            Destroy(background);

            // Needs a GameObject named GameManage carrying Scene_change in the scene.
            GameObject.Find("GameManage").GetComponent<Scene_change>().sd.SetDataName(this.gameObject.name);

            myMat.SetTexture("_MainTex", RenderTextureCamera.targetTexture);                   //撮影した画像を反映：カメラのテクスチャを反映
        }

        // Runs even when no target texture exists.
        RenderTextureCamera.enabled = false;
    }
}
