// A plain stand-in for Unity's UnityEngine, not the engine: only the types and members that the
// scripts in src/ call. There is no renderer, physics or sound device; Engine.cs beside this file
// does the host's part (the scene and the frame loop).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = original.Clone(null);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Log?.Invoke(clone.name + " spawned at " + position);
            return clone;
        }

        // The object leaves the scene at the end of the frame.
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool Destroyed => destroyed || (transform.parent != null && transform.parent.gameObject.Destroyed);

        public void SetActive(bool value)
        {
            if (active != value)
                Engine.Log?.Invoke(name + (value ? " activated" : " deactivated"));
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake is ever sent in this stub engine, whereas Unity calls Awake during
            // AddComponent on an active object. Here a script first hears of the scene through
            // Start on the next frame.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Finds an active object in the scene by its name.
        public static GameObject Find(string name)
        {
            return Engine.scene.Find(go => go.name == name && go.activeInHierarchy);
        }

        // Copies this object, its components' field values and its children into the scene.
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { active = active };
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            copy.transform.forward = transform.forward;
            copy.transform.parent = parent;
            foreach (Component component in components)
                if (!(component is Transform))
                    copy.components.Add(component.CopyTo(copy));
            foreach (Transform child in transform.children)
                child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // What the engine does with this component each frame.
        internal virtual void Tick() { }

        internal Component CopyTo(GameObject owner)
        {
            // MemberwiseClone copies fields shallowly, so a field that pointed at the original's
            // own component or child still points there. Unity's Instantiate repoints such
            // references to the clone's counterparts.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        // Runs the coroutine up to its first yield, as Unity does; the engine resumes it later.
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            Engine.Step(new Engine.Routine { owner = this, routine = routine });
        }

        public void StopCoroutine(System.Collections.IEnumerator routine)
        {
            Engine.routines.RemoveAll(r => r.routine == routine);
        }

        internal override void Tick()
        {
            Send("Update");
        }

        // Calls the script's own (often private) message method, if it has one.
        internal void Send(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// This is a plain world position that a parent does not carry, unlike in Unity, so moving
        /// a parent leaves its children where they were.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 forward = new Vector3(0, 0, 1);
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        /// <summary>
        /// Only forward changes here and rotation keeps its old value, whereas Unity's LookAt sets
        /// the rotation and forward follows from it.
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = (worldPosition - position).normalized;
            if (direction.magnitude > 0)
                forward = direction;
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        bool shown = true;

        public bool enabled
        {
            get { return shown; }
            set
            {
                if (shown != value)
                    Engine.Log?.Invoke(gameObject.name + (value ? " shown" : " hidden"));
                shown = value;
            }
        }
    }

    // Art is a blank placeholder: a material is just a colour.
    public class Material : Object
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Camera : Component { }

    // A plain collider is a point; a sphere reaches radius around its position.
    public class Collider : Component { }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class AudioClip : Object { }

    // There is no sound device: the source records what it plays.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        public readonly List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();
        public bool isPlaying { get; private set; }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            played.Add((clip, volumeScale));
            isPlaying = true;
            Engine.Log?.Invoke(gameObject.name + " plays " + clip.name + " at volume " + volumeScale);
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.Log?.Invoke(gameObject.name + " stops");
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time;
        /// <summary>
        /// Every frame lasts exactly 1/64 s, unlike Unity, where deltaTime follows the real frame
        /// time; Engine.Frame sets time to frame × deltaTime.
        /// </summary>
        public static float deltaTime = 1f / 64;
    }

    public enum KeyCode { G }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.pressed.Contains(key);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // min inclusive, max exclusive; with min > max the value lies between them.
        public static int Range(int min, int max)
        {
            return min + (int)(random.NextDouble() * (max - min));
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
        }

        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    // Keeps the Euler angles it was made from.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color clear => new Color(0, 0, 0, 0);

        public static Color Lerp(Color a, Color b, float t)
        {
            return new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
        }

        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }
}
