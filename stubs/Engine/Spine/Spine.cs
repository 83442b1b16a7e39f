// Stand-in for the Spine runtime (namespace Spine): animation state and events, drawing nothing.
using System.Collections.Generic;

namespace Spine
{
    /// <summary>Keeps the animation set last on each track, and whether it loops.</summary>
    public class AnimationState
    {
        public readonly Dictionary<int, string> Animations = new Dictionary<int, string>();
        public readonly Dictionary<int, bool> Loops = new Dictionary<int, bool>();

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Animations[trackIndex] = animationName;
            Loops[trackIndex] = loop;
        }
    }

    public class EventData
    {
        public EventData(string name) { Name = name; }
        public string Name { get; }
    }

    public class Event
    {
        public Event(EventData data) { Data = data; }
        public EventData Data { get; }
    }
}
