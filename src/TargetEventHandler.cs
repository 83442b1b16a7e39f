/*
 * Registers itself with the TrackableBehaviour on the same object. On each state change it either
 * marks the target lost in LostScript or, for detected, tracked or extended-tracked, clears the
 * lost flag. In that case it also hands the target's name to the Scene_change on the object named
 * GameManage and to a LoginTest found in the scene. Either receiver may be absent, and is then
 * skipped.
 */
using UnityEngine;
using Vuforia;

/// <summary>
/// 识别图的跟踪处理：识别到时把识别图名字交给场景的 Scene_change（在 "GameManage" 上）和 LoginTest，
/// 丢失时设置 LostScript 的 isLost
/// </summary>
public class TargetEventHandler : MonoBehaviour, ITrackableEventHandler
{
    private TrackableBehaviour mTrackableBehaviour;

    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Without a TrackableBehaviour nothing is registered, so no state changes ever arrive.
        if (mTrackableBehaviour != null)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // Every other status counts as lost.
        if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED || newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            OnTrackingFound();
        }
        else
        {
            LostScript.GetInstance().isLost = true;
        }
    }

    private void OnTrackingFound()
    {
        LostScript.GetInstance().isLost = false;
        GameObject manage = GameObject.Find("GameManage");
        if (manage != null && manage.GetComponent<Scene_change>() != null)
        {
            manage.GetComponent<Scene_change>().getname = mTrackableBehaviour.TrackableName;
        }
        LoginTest login = FindObjectOfType<LoginTest>();
        if (login != null)
        {
            login.thename = mTrackableBehaviour.TrackableName;
        }
    }
}
