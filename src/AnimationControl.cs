/*
 * Caches the Animator, BoxCollider and AudioSource found on the same object at Start;
 * collider_back re-enables the cached collider, and ani_play is an overridable hook.
 */
using UnityEngine;

public class AnimationControl : MonoBehaviour {
	public Animator Anima = null;
	public BoxCollider BoxC = null;
	public AudioSource AudioS = null;
	public bool moved = false;

	void Start ()
	{
		if(GetComponent<Animator>()!=null){
			Anima = GetComponent<Animator>();
		}
		if(GetComponent<BoxCollider>()!=null){
			BoxC = GetComponent<BoxCollider>();
		}
		if(GetComponent<AudioSource>()!=null){
			AudioS = GetComponent<AudioSource> ();
			// Audio plays at 0.3 volume in every language except bChinese, which gets full volume.
			if(FileStartCreate.languageGoEductaion != LanguageGoEductaion.bChinese){
				AudioS.volume = 0.3f;
			}
			else
				AudioS.volume = 1;
		}

	}

	void collider_back(){
		if(BoxC!=null)
			BoxC.enabled = true;
	}

	public virtual void ani_play () {
		print ("mu");
	}
}
