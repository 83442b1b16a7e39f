// Stand-in for Unity's AudioSource and AudioListener: no sound, only which clip plays and until when on the simulated clock.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool mute;
        /// <summary>As in Unity: on by default, the clip starts when the source becomes enabled and active.</summary>
        public bool playOnAwake = true;
        /// <summary>Every clip this source started, by Play or PlayOneShot, oldest first (for tests).</summary>
        public readonly List<AudioClip> Played = new List<AudioClip>();

        bool playing, paused;
        float startedAt, pausedAt, oneShotUntil;

        public bool isPlaying =>
            isActiveAndEnabled && (Time.time < oneShotUntil || playing && clip != null && (loop || Time.time - startedAt < clip.length));

        /// <summary>Seconds into the clip.</summary>
        public float time
        {
            get
            {
                if (clip == null) return 0;
                float t = paused ? pausedAt : playing ? Time.time - startedAt : 0;
                return loop && clip.length > 0 ? t % clip.length : Mathf.Min(t, clip.length);
            }
            set { startedAt = Time.time - value; pausedAt = value; }
        }

        /// <summary>Starts the clip from the beginning, or resumes it after Pause; a disabled source does not play.</summary>
        public void Play()
        {
            if (!isActiveAndEnabled) { Debug.LogWarning("Can not play a disabled audio source"); return; }
            startedAt = paused ? Time.time - pausedAt : Time.time;
            paused = false;
            playing = true;
            Played.Add(clip);
        }
        public void Stop() { playing = paused = false; oneShotUntil = 0; }
        public void Pause()
        {
            if (!playing) return;
            pausedAt = Time.time - startedAt;
            playing = false;
            paused = true;
        }
        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            if (!isActiveAndEnabled || clip == null) return;
            oneShotUntil = Mathf.Max(oneShotUntil, Time.time + clip.length);
            Played.Add(clip);
        }

        internal override void Enabled() { if (playOnAwake && clip != null) Play(); }
        internal override void Disabled() => Stop();
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }
}
