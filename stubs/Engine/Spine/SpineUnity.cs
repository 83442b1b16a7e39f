// Stand-in for the Spine-Unity plug-in (namespace Spine.Unity): skeleton components that keep state and draw nothing.
using System;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        /// <summary>Each component has its own state (not copied by Instantiate).</summary>
        public readonly Spine.AnimationState state = new Spine.AnimationState();
    }

    public class SkeletonAnimator : MonoBehaviour
    {
        public string initialSkinName;

        /// <summary>The skin applied by the last Initialize (null before).</summary>
        public string Skin { get; private set; }

        public void Initialize(bool overwrite) => Skin = initialSkinName;
    }

    /// <summary>Marks a string field as the name of a Spine event.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SpineEvent : Attribute { }
}
