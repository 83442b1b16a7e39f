/*
 * Spawns a speech-bubble prefab next to this object's collider and plays a named clip through the
 * scene's "ShootAudio" AudioSource. show loads the prefab "Dis" plus Type, parents it to this
 * object, flags its Dialog_con through SetKind and enqueues it in ques. Update and Hide then
 * destroy queued bubbles. isPoint and isFirst decide whether PlaySetAudio may start a clip:
 * PlaySetAudio sets both flags, Update clears isPoint when the source stops, and only Start and
 * OnEnable clear isFirst. show and PlaySetAudio do nothing unless FileStartCreate.bGoEductaion is
 * true.
 */
using System;
using UnityEngine;

public class CharDiag : show_dialog
{
    //音频播放名字
    protected string str=string.Empty;
    // Use this for initialization
    void Start()
    {
        isPoint = false;
        isPlay = false;
        isFirst = false;
        ChinaOrEnglish();
       
    }
    /// <summary>
    /// Resets the same three flags each time the object is re-enabled, so a clip can play again
    /// after a disable; unlike Start it does not call ChinaOrEnglish.
    /// </summary>
    void OnEnable()
    {
        isPoint = false;
        isPlay = false;
        isFirst = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Trims the queue one bubble per frame: once two or more are queued, the oldest is
        // dequeued and destroyed.
        if (ques.Count >= 2)
        {
            Destroy(ques.Dequeue());
        }

        if(dialog!=null)
        {
            // Keeps the bubble's x and y but pins z to -49 every frame, replacing the -17 that
            // show spawns it at.
            dialog.transform.position = new Vector3(dialog.transform.position.x, dialog.transform.position.y, -49);
        }

        // Clears isPoint when the shared source stops, but isFirst stays set, so PlaySetAudio
        // still won't replay until Start or OnEnable runs.
        if (!GameObject.Find("ShootAudio").GetComponent<AudioSource>().isPlaying)
        {
            isPoint = false;
        }
    }

    public override void PlaySetAudio(string FileName)
    {
        if (FileStartCreate.bGoEductaion)
        {
            // A request for a different clip than the one loaded clears isPoint, though isFirst
            // below can still block it.
            if(GameObject.Find("ShootAudio").GetComponent<AudioSource>().clip!=AudioLoad.GetInstance().FindAudio(FileName))
            {
                isPoint = false;
            }
            // After one successful play, isFirst blocks every later call until it is reset.
            if(!isFirst)
            {
                if (!isPoint)
                {
                    GameObject.Find("ShootAudio").GetComponent<AudioSource>().clip = AudioLoad.GetInstance().FindAudio(FileName);
                    GameObject.Find("ShootAudio").GetComponent<AudioSource>().Play();
                    isPoint = true;
                    isFirst = true;
                    WaitSet();
                }
            }
          
        }
    }

 
    public override void show(bool AudioRule=false)
    {
        ChinaOrEnglish();
        BOXC = this.gameObject.GetComponent<BoxCollider>();

        if (FileStartCreate.bGoEductaion)
        {

            // Objects tagged Item always get the bubble 1.5 units above the collider's top.
            if (this.gameObject.tag=="Item")
            {

               if (gameObject.GetComponent<BoxCollider>() != null)
                    {
                        // For example, a collider top at y = 3 places the bubble at y = 4.5, z =
                        // -17.
                        dialog = Instantiate(Resources.Load("Dis" + Type), new Vector3(this.transform.position.x, gameObject.GetComponent<BoxCollider>().bounds.max.y+1.5f, -17), this.transform.rotation) as GameObject;
                        // Parenting is required: Dialog_con finds its show_dialog through
                        // transform.parent.
                        dialog.transform.parent = this.transform;
                        SetKind();
                        ques.Enqueue(dialog);
                    }
            }

            else
                {
                  // If the object is in the upper part of the screen (viewport y above 0.65, e.g.
                  // 0.8), the bubble goes 1.5 below the collider's bottom; otherwise it goes 1.5
                  // above its top.
                  if (Camera.main.WorldToViewportPoint(this.transform.position).y > 0.65f)
                       {
                           if (gameObject.GetComponent<BoxCollider>() != null)
                           {
                               dialog = Instantiate(Resources.Load("Dis" + Type), new Vector3(this.transform.position.x, gameObject.GetComponent<BoxCollider>().bounds.min.y - 1.5f, -17), this.transform.rotation) as GameObject;
                               dialog.transform.parent = this.transform;
                               SetKind();
                               ques.Enqueue(dialog);
                           }
                        }
                      else
                        {
                           if (gameObject.GetComponent<BoxCollider>() != null)
                           {
                              dialog = Instantiate(Resources.Load("Dis" + Type), new Vector3(this.transform.position.x, gameObject.GetComponent<BoxCollider>().bounds.max.y + 1.5f, -17), this.transform.rotation) as GameObject;
                              dialog.transform.parent = this.transform;
                              SetKind();
                              ques.Enqueue(dialog);
                           }
                        }
              }
        }

    }

    // Tells the bubble's printed text which table holds this object's word.
    void SetKind()
    {
        Dialog_con con = dialog.GetComponent<Dialog_con>();
        // Each flag is set from whether that component exists, so neither, one or both can be
        // true.
        con.isChracter = GetComponent<CharactObjectGet>() != null;
        con.isStatic = GetComponent<StaticObjGet>() != null;
    }

    public override void Hide()
    {
        // Does nothing when the queue is empty, which avoids dequeuing from an empty queue. With
        // two or more queued, it leaves them for Update to trim.
        if (ques.Count == 1)
        {
            Destroy(ques.Dequeue());
        }
    }
   
}
