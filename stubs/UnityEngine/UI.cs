// Stand-in for Unity's UI, events and scene loading: the components keep their fields and compute no
// layout; a scene is built by the builder that the scene stand-in registers under its name.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }

    public class UnityEvent<T0>
    {
        UnityAction<T0> calls;
        public void AddListener(UnityAction<T0> call) => calls += call;
        public void Invoke(T0 arg0) => calls?.Invoke(arg0);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pending;

        // the scene goes and is built again at the end of the frame
        public static void LoadScene(string sceneName) => pending = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize;
        public Font font;
        public TextAnchor alignment;
    }

    public class Image : Graphic
    {
        public enum Type { Simple, Sliced }
        public Sprite sprite;
        public float fillAmount = 1f;
        public Type type;
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Scrollbar : Behaviour
    {
        float current;
        public RectTransform handleRect;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        public float value
        {
            get => current;
            set
            {
                // Clamping and firing only on a real change match Unity, but the handle under
                // handleRect is not moved here as Unity moves it.
                if (current != Mathf.Clamp01(value))
                {
                    current = Mathf.Clamp01(value);
                    onValueChanged.Invoke(current);
                }
            }
        }
    }

    public class GraphicRaycaster : Behaviour { }
    public class RectMask2D : Behaviour { }

    public class GridLayoutGroup : Behaviour
    {
        public enum Constraint { Flexible, FixedColumnCount }
        public Vector2 cellSize, spacing;
        public Constraint constraint;
        public int constraintCount;
        public TextAnchor childAlignment;
    }

    public class HorizontalLayoutGroup : Behaviour
    {
        public float spacing;
        public bool childControlWidth, childControlHeight, childForceExpandWidth, childForceExpandHeight;
    }

    public class LayoutElement : Behaviour
    {
        public float preferredWidth, preferredHeight;
        public bool ignoreLayout;
    }

    public class ScrollRect : Behaviour
    {
        public RectTransform content;
        public bool horizontal = true;
    }
}
