/*
 * At Start, picks this object's AudioSource clip from the static FileStartCreate.language and
 * enables the source.
 */
using UnityEngine;

public class playAudio : MonoBehaviour
{

    public AudioSource As;
    public AudioClip[] Ac;

    // Use this for initialization
    void Start()
    {
        // Whatever was assigned to As in the Inspector is replaced by this object's own
        // AudioSource.
        As = GetComponent<AudioSource>();

        // Ac is indexed in a fixed order: English 0, Chinese 1, Spanish 2, German 3, French 4,
        // Japanese 5, Arabic 6, Russian 7, Thai 8, Portuguese 9 and Korean 10. Ac needs 11 clips.
        // This order differs from moshi's, where Arabic comes before Japanese and slot 2 is
        // skipped. A Language value with no case leaves the clip and the enabled state unchanged.
        switch (FileStartCreate.language)
        {
            case Language.English:
                As.clip = Ac[0];
                As.enabled = true;
                break;
            case Language.Chinese:
                As.clip = Ac[1];
                As.enabled = true;
               
                break;
            case Language.Spanish:
                As.clip = Ac[2];
                As.enabled = true;
               
                break;
            case Language.German:
                As.clip = Ac[3];
                As.enabled = true;
             
                break;
            case Language.French:
                As.clip = Ac[4];
                As.enabled = true;
              
                break;
            case Language.Japanese:
                As.clip = Ac[5];
                As.enabled = true;
            
                break;
            case Language.Arabic:
                As.clip = Ac[6];
                As.enabled = true;
               
                break;
            case Language.Russian:
                As.clip = Ac[7];
                As.enabled = true;
              
                break;
            case Language.Thai:
                As.clip = Ac[8];
                As.enabled = true;
                
                break;
            case Language.Portuguese:
                As.clip = Ac[9];
                As.enabled = true;
                
                break;
            case Language.Korean:
                As.clip = Ac[10];
                As.enabled = true;
              
                break;
        }
     
    }
    // Update is called once per frame
    void Update()
    {

    }
}
