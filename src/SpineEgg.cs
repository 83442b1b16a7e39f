/*
 * `HandleEvent` logs a line when a Spine event named `footstepEventName` arrives. `Start` only
 * fetches a SkeletonAnimator and attaches no handler.
 */
using UnityEngine;
using Spine.Unity;

public class SpineEgg : MonoBehaviour {
    [SpineEvent]
    public string footstepEventName = "footstep";
    public void HandleEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
        if (e.Data.Name == footstepEventName)
        {
            Debug.Log("Play a footstep sound!");
        }
    }
	// Use this for initialization
	void Start () {
        SkeletonAnimator skeletonAnimation = GetComponent<SkeletonAnimator>();
        if (skeletonAnimation == null) return;
    }
}
