// A plain stand-in for the Unity engine: only what the level scripts and the example call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        bool destroyed;
        /// <summary>
        /// Destroy marks the object at once, unlike Unity, which destroys it after the current
        /// frame's updates.
        /// </summary>
        public static void Destroy(Object obj) { obj.destroyed = true; }
        // A destroyed object equals null, as in the engine.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
    }

    public class GameObject : Object {
        public Transform transform = new();
        public string tag;
        public bool activeSelf = true;
        List<Component> components = new();
        public GameObject gameObject => this;
        public void SetActive(bool value) { activeSelf = value; }

        /// <summary>
        /// No Awake runs here, unlike Unity, which calls Awake on a script added to an active
        /// object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, private ones too, on each script that has it.
        public void SendMessage(string methodName, object value = null) {
            foreach (var component in components) {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class MonoBehaviour : Component { }
    public class Collider2D : Component { }
    public class Sprite : Object { }

    // No object has a parent here, so local and world positions are one.
    public class Transform {
        public Vector3 position, eulerAngles;
        public Vector3 localPosition { get => position; set => position = value; }
        public void Translate(Vector3 translation) { position += translation; }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public Vector3 normalized { get { float length = Distance(this, default); return length > 0 ? this * (1 / length) : default; } }
        public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return System.MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1);
    }

    public static class Time {
        /// <summary>
        /// deltaTime is a settable field that timeScale leaves unchanged, unlike Unity, where it is
        /// read-only and scaled by timeScale.
        /// </summary>
        public static float deltaTime, timeScale = 1;
    }

    public static class Input {
        public static Vector3 acceleration;
    }
}

namespace UnityEngine.SceneManagement {
    public class SceneManager { }
}

namespace UnityEngine.UI {
    public class Image : Component {
        public Sprite sprite;
    }

    public class Button : Component {
        public ButtonClickedEvent onClick = new();

        public class ButtonClickedEvent {
            System.Action listeners;
            public void AddListener(System.Action call) { listeners += call; }
            public void Invoke() { listeners?.Invoke(); }
        }
    }
}
