// Stand-in for Unity's AssetBundle. The stand-in's bundle file is a zip: each entry becomes an
// asset as Resources would import the file ("x.wav" an AudioClip named "x").
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly List<Object> assets = new List<Object>();

        /// <summary>Null when the file is missing or is not a bundle, as in Unity (which logs an error).</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            try
            {
                var bundle = new AssetBundle { name = Path.GetFileName(path) };
                using var zip = ZipFile.OpenRead(path);
                foreach (var entry in zip.Entries)
                {
                    if (entry.Name == "") continue;
                    using var s = entry.Open();
                    var bytes = new MemoryStream();
                    s.CopyTo(bytes);
                    var asset = Resources.FromBytes(entry.Name, bytes.ToArray(), typeof(Object));
                    if (asset != null) bundle.assets.Add(asset);
                }
                return bundle;
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
        }

        public Object[] LoadAllAssets() => assets.ToArray();
        public void Unload(bool unloadAllLoadedObjects) => assets.Clear();
    }
}
