// Stand-in for the Unity player's frame loop, time and input: the host (the example or a test) plays
// frames with Frame(), presses and releases keys and puts touches; no collider is hit by a touch.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Only three keys exist here, whereas Unity's KeyCode covers the whole keyboard, mouse and
    /// joystick buttons.
    /// </summary>
    public enum KeyCode { A, D, Q }
    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static List<Touch> touches = new List<Touch>();
        public static int touchCount => touches.Count;
        public static Vector3 mousePosition;
        public static bool GetKey(KeyCode key) => Host.held.Contains(key);
        public static bool GetKeyUp(KeyCode key) => Host.released.Contains(key);
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Time
    {
        /// <summary>
        /// This is fixed at one sixtieth of a second, whereas Unity's Time.deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public const float deltaTime = 1f / 60f;
        public static float time;
    }

    public static class Host
    {
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<(Object obj, float at)> doomed = new List<(Object, float)>();
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();

        public static void Press(KeyCode key) => held.Add(key);

        public static void Release(KeyCode key)
        {
            held.Remove(key);
            released.Add(key);
        }

        // holds a key for some frames, then releases it
        public static void Hold(KeyCode key, int frames)
        {
            Press(key);
            Frame(frames);
            Release(key);
            Frame();
        }

        public static void Click(string name) => GameObject.Find(name).GetComponent<UI.Button>().onClick.Invoke();

        // one frame: Start before a behaviour's first Update, Update, then the destroys and a pending scene load
        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components)
                    .OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
                foreach (MonoBehaviour b in live.Where(b => !b.started))
                {
                    b.started = true;
                    b.Call("Start");
                }
                foreach (MonoBehaviour b in live.Where(b => b.enabled && b.gameObject.activeInHierarchy))
                {
                    b.Call("Update");
                }
                released.Clear();
                Time.time += Time.deltaTime;
                foreach ((Object obj, float at) d in doomed.Where(d => d.at <= Time.time).ToList())
                {
                    doomed.Remove(d);
                    Remove((GameObject)d.obj);
                }
                if (SceneManager.pending != null)
                {
                    string scene = SceneManager.pending;
                    SceneManager.pending = null;
                    doomed.Clear();
                    objects.ToList().ForEach(Remove);
                    SceneManager.scenes[scene]();
                }
            }
        }

        static void Remove(GameObject root)
        {
            foreach (GameObject o in objects.Where(o => o.Under(root)).ToList())
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
                objects.Remove(o);
            }
        }
    }
}
