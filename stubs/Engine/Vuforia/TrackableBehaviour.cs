// Stand-in for the Vuforia plug-in: a trackable with its name and handlers; the host or a test says when it is found or lost.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        public enum Status { NOT_FOUND, DETECTED, TRACKED, EXTENDED_TRACKED }

        readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();

        public string TrackableName { get; set; }
        public Status CurrentStatus { get; private set; } = Status.NOT_FOUND;
        public IReadOnlyList<ITrackableEventHandler> Handlers => handlers;

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler)
        {
            if (!handlers.Contains(handler)) handlers.Add(handler);
        }

        public bool UnregisterTrackableEventHandler(ITrackableEventHandler handler) => handlers.Remove(handler);

        /// <summary>Says the target is now tracked (for the host or a test).</summary>
        public void Found() => SetStatus(Status.TRACKED);

        /// <summary>Says the target is lost (for the host or a test).</summary>
        public void Lost() => SetStatus(Status.NOT_FOUND);

        void SetStatus(Status status)
        {
            var previous = CurrentStatus;
            CurrentStatus = status;
            foreach (var h in handlers.ToArray()) h.OnTrackableStateChanged(previous, status);
        }
    }
}
