// A plain stand-in for the Unity engine and its UI, which can't run here: only the members that
// src/ and the start call. It draws nothing and detects no collisions; the start plays the host's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { LeftArrow, RightArrow, A, D, Mouse0 }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public static class Time
    {
        // the start advances it by 0.02 s a frame
        public static float time;
    }

    public static class Input
    {
        // keys held this frame and the frame before, set by the start
        public static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !before.Contains(key);
        }

        // only "Horizontal" is used
        public static float GetAxis(string axisName)
        {
            // Any axis name gives the raw -1, 0 or 1 at once here, while Unity's keyboard axes
            // ease toward that value over several frames.
            return GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1 : GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? -1 : 0;
        }
    }

    public static class LayerMask
    {
        static string[] layers = { "Default", "Ground" };

        public static int GetMask(params string[] layerNames)
        {
            return layerNames.Sum(n => 1 << Array.IndexOf(layers, n));
        }
    }

    public class GameObject
    {
        // the loaded scene, in the order its objects were made
        public static List<GameObject> scene = new List<GameObject>();
        public string name, tag;
        List<Component> components;

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            components = types.Select(t => (Component)Activator.CreateInstance(t)).ToList();
            components.ForEach(c => c.gameObject = this);
            scene.Add(this);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag gives null in this stub, unlike Unity, which throws.
            return scene.Find(o => o.tag == tag);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // calls the method of that name on each script that has one
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>())
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(script, value == null ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public string name => gameObject.name;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component { }

    public class Collider2D : Component { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public bool flipX;
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        // layers the body touches, set by the start
        public int touchingLayers;

        // a force over one fixed step of 0.02 s on a mass of 1
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
        }

        public bool IsTouchingLayers(int layerMask)
        {
            return (touchingLayers & layerMask) != 0;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
