// Stand-in for Unity's Animator and legacy Animation: nothing moves, the bools, triggers and states set are kept for tests.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>Every trigger set, oldest first (for tests).</summary>
        public readonly List<string> Triggers = new List<string>();
        /// <summary>Bool parameters by name, as last set; one never set reads false (for tests).</summary>
        public readonly Dictionary<string, bool> Parameters = new Dictionary<string, bool>();
        /// <summary>The state last started with Play, or null (for tests).</summary>
        public string State { get; private set; }

        public void SetTrigger(string name) => Triggers.Add(name);
        public void SetBool(string name, bool value) => Parameters[name] = value;
        public bool GetBool(string name) => Parameters.TryGetValue(name, out var v) && v;
        public float speed = 1;
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => State = stateName;
    }

    public class Animation : Behaviour
    {
        /// <summary>Every animation started with Play, oldest first (for tests).</summary>
        public readonly List<string> Played = new List<string>();
        public bool Play(string animation) { Played.Add(animation); return true; }
    }
}
