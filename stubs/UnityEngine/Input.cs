// Stand-in for the engine's (UnityEngine 4.x) device input: a phone with touch screen,
// accelerometer and gyroscope, and a game controller's axes and buttons. The host feeds it with
// SetAxis, PressButton, PressKey, TouchDown and TouchUp; the scripts read it as they would the
// engine's.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
        public int tapCount;
    }

    public class Gyroscope
    {
        public Quaternion attitude = Quaternion.identity;
    }

    public static class Input
    {
        class Finger
        {
            public int id, tapCount;
            public Vector2 position, reported;
            public bool began, lifted;
        }

        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();
        static readonly List<Finger> fingers = new List<Finger>();
        static readonly List<Touch> touches = new List<Touch>();
        static float lastEndTime = -1;
        static Vector2 lastEndPosition;
        public static Vector3 acceleration;
        public static readonly Gyroscope gyro = new Gyroscope();

        public static float GetAxis(string name)
        {
            float value;
            return axes.TryGetValue(name, out value) ? value : 0;
        }
        public static bool GetButtonDown(string name) { return down.Contains("button " + name); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains("key " + key); }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        public static void SetAxis(string name, float value) { axes[name] = value; }
        /// <summary>The button or key is down during the next frame.</summary>
        public static void PressButton(string name) { pressed.Add("button " + name); }
        public static void PressKey(KeyCode key) { pressed.Add("key " + key); }

        /// <summary>Finger id goes down at, or moves to, a pixel of the screen.</summary>
        public static void TouchDown(int id, Vector2 position)
        {
            Finger finger = fingers.Find(f => f.id == id);
            if (finger == null) fingers.Add(finger = new Finger { id = id });
            finger.position = position;
        }
        /// <summary>The finger lifts: its touch ends in the next frame (after it began, if it has not yet).</summary>
        public static void TouchUp(int id)
        {
            Finger finger = fingers.Find(f => f.id == id);
            if (finger != null) finger.lifted = true;
        }

        internal static void Reset()
        {
            axes.Clear();
            pressed.Clear();
            down.Clear();
            fingers.Clear();
            touches.Clear();
            lastEndTime = -1;
            acceleration = Vector3.zero;
            gyro.attitude = Quaternion.identity;
        }

        internal static void BeginFrame()
        {
            down.UnionWith(pressed);
            pressed.Clear();
            touches.Clear();
            foreach (Finger finger in fingers)
            {
                TouchPhase phase;
                if (!finger.began)
                {
                    phase = TouchPhase.Began;
                    finger.began = true;
                    bool again = lastEndTime >= 0 && Time.time - lastEndTime <= 0.5f && (finger.position - lastEndPosition).magnitude < 50;
                    finger.tapCount = again ? 2 : 1;
                }
                else if (finger.lifted)
                {
                    phase = TouchPhase.Ended;
                    lastEndTime = Time.time;
                    lastEndPosition = finger.position;
                }
                else phase = finger.position.x != finger.reported.x || finger.position.y != finger.reported.y ? TouchPhase.Moved : TouchPhase.Stationary;
                finger.reported = finger.position;
                touches.Add(new Touch { fingerId = finger.id, position = finger.position, phase = phase, tapCount = finger.tapCount });
            }
        }

        internal static void EndFrame()
        {
            down.Clear();
            fingers.RemoveAll(f => touches.Exists(t => t.fingerId == f.id && t.phase == TouchPhase.Ended));
        }
    }
}
