// Stand-in for the Unity engine's objects: a plain scene of GameObjects and their components, with no
// rendering, holding only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // as in Unity, a destroyed object equals null
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Only a Prefab can be instantiated here: its builder makes a new object, and any other
        /// object fails the cast. Unity's Instantiate clones whatever object it is given.
        /// </summary>
        public static Object Instantiate(Object original, Transform parent = null)
        {
            GameObject go = ((Prefab)original).build();
            if (parent is not null)
            {
                go.transform.parent = parent;
                go.transform.position += parent.position;
            }
            return go;
        }

        public static void Destroy(Object obj, float t = 0f) => Host.doomed.Add((obj, Time.time + t));

        public static T FindObjectOfType<T>() where T : Object =>
            Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    // a prefab that the scene stand-in registers: Instantiate builds a new copy
    public class Prefab : Object
    {
        public Func<GameObject> build;
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// The name is matched whole against active objects, so a name containing '/' is not read
        /// as a hierarchy path as Unity does.
        /// </summary>
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            if (c is Transform t) // RectTransform takes the Transform's place
            {
                if (transform is not null)
                {
                    t.parent = transform.parent;
                    t.position = transform.position;
                    components.Remove(transform);
                }
                transform = t;
            }
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy)
            {
                b.Call("Awake");
            }
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;

        internal bool Under(GameObject root)
        {
            for (Transform t = transform; t is not null; t = t.parent)
            {
                if (ReferenceEquals(t.gameObject, root))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Awake, Start and Update are the scripts' own, often private, methods
        internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localPosition => parent is null ? position : position - parent.position;
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
        public void Rotate(float x, float y, float z) => rotation.eulerAngles += new Vector3(x, y, z);

        // a path of child names; finds inactive children too
        public Transform Find(string path) => path.Split('/').Aggregate(this, (t, name) =>
            Host.objects.FirstOrDefault(o => t is not null && ReferenceEquals(o.transform.parent, t) && o.name == name)?.transform);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, anchorMin, anchorMax;
    }

    public class Camera : Behaviour
    {
        public static Camera main => FindObjectOfType<Camera>();
        /// <summary>
        /// Returns the screen point unchanged, while Unity's converts it through the camera's
        /// projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public string playing;
        Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();

        public void AddClip(AnimationClip clip, string newName) => clips[newName] = clip;

        public bool Play(string animation)
        {
            if (!clips.ContainsKey(animation))
            {
                return false;
            }
            playing = animation;
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public AudioClip clip;
        public bool isPlaying;
        /// <summary>
        /// Only sets isPlaying; no sound is produced, and nothing here turns it back to false when
        /// a clip would end, as Unity does.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class AnimationClip : Object { }
    public class Font : Object { }

    public class HideInInspector : Attribute { }

    public struct RaycastHit2D
    {
        public Transform transform;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Always returns a hit with a null transform, as if nothing was struck, where Unity tests
        /// the ray against 2D colliders.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => default;
    }
}
