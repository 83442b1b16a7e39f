// Stand-in for Unity's Input: mouse, touches and keys, fed by the host or a test and latched at the start of each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode
    {
        None = 0, Escape = 27, Space = 32,
        A = 97, C = 99, D = 100, E = 101, Q = 113, S = 115, W = 119,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, LeftShift = 304,
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 mousePosition { get; private set; }
        public static Touch[] touches { get; private set; } = new Touch[0];

        static Vector3 nextMouse;
        static Touch[] nextTouches;
        static readonly bool[] nextButtons = new bool[3], buttons = new bool[3], buttonsDown = new bool[3];
        static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>(), pressOnce = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();

        public static bool GetMouseButton(int button) => buttons[button];
        public static bool GetMouseButtonDown(int button) => buttonsDown[button];
        /// <summary>Not called by the scripts; for the stand-in's own pointer handling.</summary>
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        // ---- fed by the host or a test; takes effect at the start of the next frame ----

        /// <summary>Moves the mouse and holds or releases a button (0 left, 1 right, 2 middle).</summary>
        public static void SetMouse(Vector3 position, bool held, int button = 0) { nextMouse = position; nextButtons[button] = held; }
        /// <summary>The touches of the next frame, with the phases given. In later frames not fed, a touch
        /// stays Stationary, and one that Ended or was Canceled is gone. A Moved touch without a
        /// deltaPosition gets the distance from the finger's last position.</summary>
        public static void SetTouches(params Touch[] list) => nextTouches = list;
        /// <summary>Holds a key down, or releases it.</summary>
        public static void SetKey(KeyCode key, bool held) { if (held) nextKeys.Add(key); else nextKeys.Remove(key); }
        /// <summary>A key pressed for one frame and released in the frame after.</summary>
        public static void PressKey(KeyCode key) => pressOnce.Add(key);

        /// <summary>Called by Engine.Step before the scripts run: computes this frame's state and edges.</summary>
        internal static void NextFrame()
        {
            mousePosition = nextMouse;
            for (int b = 0; b < buttons.Length; b++)
            {
                buttonsDown[b] = nextButtons[b] && !buttons[b];
                buttons[b] = nextButtons[b];
            }

            var now = new HashSet<KeyCode>(nextKeys.Concat(pressOnce));
            keysDown.Clear();
            foreach (var k in now) if (!keys.Contains(k) || pressOnce.Contains(k)) keysDown.Add(k);
            keys.Clear(); keys.UnionWith(now);
            pressOnce.Clear();

            var last = touches;
            if (nextTouches != null)
            {
                touches = nextTouches.Select(t =>
                {
                    if (t.phase == TouchPhase.Moved && t.deltaPosition == Vector2.zero)
                        foreach (var p in last) if (p.fingerId == t.fingerId) t.deltaPosition = t.position - p.position;
                    return t;
                }).ToArray();
                nextTouches = null;
            }
            else
                touches = last.Where(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
                              .Select(t => { t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; return t; }).ToArray();
        }

        internal static void Reset()
        {
            mousePosition = nextMouse = Vector3.zero;
            nextTouches = null; touches = new Touch[0];
            for (int b = 0; b < buttons.Length; b++) nextButtons[b] = buttons[b] = buttonsDown[b] = false;
            nextKeys.Clear(); pressOnce.Clear(); keys.Clear(); keysDown.Clear();
            multiTouchEnabled = true;
        }
    }
}
