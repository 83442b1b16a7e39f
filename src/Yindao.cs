/*
 * Shows a per-scene guide animation once, in education mode, and remembers it with an empty marker
 * file. Awake picks one of two guide objects by language, sets its Spine skin and reinitializes
 * it. Start checks for the marker named after SceneName and either hides the guide or schedules
 * WaitPlayAnimat. Update watches the narration audio and turns the animator's go flag back off
 * once it ends, with isFrist linking these last two steps.
 */
using UnityEngine;
using System.IO;
using DG.Tweening;

/// <summary>
/// 每个场景的引导页
/// </summary>
public class Yindao : MonoBehaviour
{
    /// <summary>
    /// Only the first two entries are used: index 0 for English, Chinese, Spanish, German and
    /// French, and index 1 for the other six languages.
    /// </summary>
    public GameObject[] yindao;
    public GameObject Objs;
    public string SceneName;
    public AudioSource As;
    Animator am;
    /// <summary>
    /// Set when the guide starts playing, so that Update resets the animator only once, after the
    /// audio stops.
    /// </summary>
    bool isFrist;
    private void Awake()
    {
        // Must run before the GetComponent calls because it replaces Objs; a language with no case
        // keeps the Objs set in the inspector.
        ChangeObj();
        am = Objs.GetComponent<Animator>();
        // Each case sets the Spine skin name for the chosen language and then calls Initialize
        // with overwrite true, so the new skin replaces the one already built.
        switch (FileStartCreate.language)
        {
            case Language.English:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "EN";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.Chinese:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "CN";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.Spanish:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "XBYY";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.German:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "deyu";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.French:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "fayu";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.Japanese:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "riyu";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.Arabic:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "aaby";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.Russian:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "eyu";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.Thai:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "taiyu";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.Portuguese:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "putaoyayu";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
            case Language.Korean:
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().initialSkinName = "hanyu";
                Objs.GetComponent<Spine.Unity.SkeletonAnimator>().Initialize(true);
                break;
        }
    }
    void Start ()
    {
       
        // The marker path is persistentDataPath/_pic/<SceneName>.json; only whether the file
        // exists matters, since its content is always empty.
        if (!File.Exists(Application.persistentDataPath + "/_pic/" + SceneName + ".json"))
        {
            // A zero delay still defers the call instead of running it inline.
            Invoke("WaitPlayAnimat", 0);
        }
        else
        {
            Objs.SetActive(false);
        }
    }
    public void WaitPlayAnimat()
    {
        // The marker is written only when the guide is shown, so a play-mode visit leaves it for
        // a later education-mode visit.
        if (FileStartCreate.bGoEductaion == true)
        {
            // Opening in append mode creates the file if it is missing, and closing it at once
            // leaves it empty; the _pic directory must already exist, or this throws.
            StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/_pic/" + SceneName + ".json", true);
            sw.Close();
            am.SetBool("go", true);
            Objs.SetActive(true);
            As.Play();
            isFrist = true;
        }
    }

    void Update ()
    {
        
        // Once the narration has finished, clear go so the animator leaves its guide state.
        if(As.isPlaying == false && FileStartCreate.bGoEductaion == true && isFrist == true)
        {
          
            am.SetBool("go",false);
            isFrist = false;
        }
    }
    public void ChangeObj()
    {
        switch(FileStartCreate.language)
        {
            case Language.English:
            case Language.Chinese:
            case Language.Spanish:
            case Language.German:
            case Language.French:
                Objs = yindao[0];
                break;
            case Language.Arabic:
            case Language.Japanese:
            case Language.Russian:
            case Language.Portuguese:
            case Language.Korean:
            case Language.Thai:
                Objs = yindao[1];
                break;
        }
    }
}
