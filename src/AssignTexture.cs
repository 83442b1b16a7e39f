/*
 * At start, puts a saved image on a material: the PNG at persistentDataPath/_pic/<texname>.png if
 * that file exists, otherwise normal_tex.
 */
using System.IO;
using UnityEngine;

public class AssignTexture : MonoBehaviour
{
    public string texname;
    public Material mat;
    public Texture2D normal_tex;
    // Use this for initialization
    void Start()
    {

        string path=Application.persistentDataPath+"/_pic/" + texname + ".png";

        if (System.IO.File.Exists(path))
        {
            byte[] fileBytes=File.ReadAllBytes(path);
            // The 512x512 size is only a starting point; LoadImage resizes the texture to the
            // decoded image.
            Texture2D tex = new Texture2D(512, 512);
            tex.LoadImage(fileBytes);
            mat.mainTexture = tex;
        }
        if(!System.IO.File.Exists(path))
        {
            mat.mainTexture = normal_tex;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
