// A plain stand-in for the Unity host's part, not the engine: the scene, the frame loop on a fixed
// Time.deltaTime, coroutines, sphere triggers, key presses, and a hook that tells what happens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int wakeFrame;
            public float wakeTime;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static int frame;

        // Told of each line shown, bubble shown or hidden, sound, spawn, activation and removal.
        public static Action<string> Log;

        // Empties the scene and sets the clock back to 0.
        public static void Reset()
        {
            scene.Clear();
            routines.Clear();
            pressed.Clear();
            started.Clear();
            touching.Clear();
            frame = 0;
            Time.time = 0;
            Log = null;
        }

        // Keeps an object and its children out of the running scene, to be cloned by Instantiate.
        public static GameObject Prefab(GameObject original)
        {
            scene.Remove(original);
            foreach (Transform child in original.transform.children)
                Prefab(child.gameObject);
            return original;
        }

        // The key counts as pressed down during the next frame only.
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        public static void Run(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end)
                Frame();
        }

        public static void Frame()
        {
            GameObject[] running = scene.Where(go => go.activeInHierarchy).ToArray();
            foreach (GameObject go in running)
                foreach (Component component in go.components.ToArray())
                    if (component is MonoBehaviour script && started.Add(script))
                        script.Send("Start");
            Triggers(running);
            foreach (GameObject go in running)
                foreach (Component component in go.components.ToArray())
                    component.Tick();
            foreach (Routine r in routines.ToArray())
                if (frame >= r.wakeFrame && Time.time >= r.wakeTime && routines.Contains(r) && r.owner.gameObject.activeInHierarchy)
                    Step(r);
            foreach (GameObject go in scene.ToArray())
                if (go.Destroyed)
                {
                    scene.Remove(go);
                    Log?.Invoke(go.name + " destroyed");
                }
            routines.RemoveAll(r => !scene.Contains(r.owner.gameObject));
            pressed.Clear();
            frame++;
            Time.time = frame * Time.deltaTime;
        }

        // Resumes a coroutine and, unless it ended, books its next wake-up.
        internal static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.routine.MoveNext())
                return;
            r.wakeFrame = frame + 1;
            r.wakeTime = r.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            routines.Add(r);
        }

        // Colliders whose spheres start or stop overlapping tell every script of both objects.
        static void Triggers(GameObject[] running)
        {
            List<Collider> colliders = running.SelectMany(go => go.components.OfType<Collider>()).ToList();
            touching.RemoveWhere(pair => !colliders.Contains(pair.Item1) || !colliders.Contains(pair.Item2));
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject)
                        continue;
                    bool overlap = Vector3.Distance(a.transform.position, b.transform.position) <= Radius(a) + Radius(b);
                    if (overlap ? touching.Add((a, b)) : touching.Remove((a, b)))
                    {
                        string message = overlap ? "OnTriggerEnter" : "OnTriggerExit";
                        foreach (MonoBehaviour script in a.gameObject.components.OfType<MonoBehaviour>().ToArray())
                            script.Send(message, b);
                        foreach (MonoBehaviour script in b.gameObject.components.OfType<MonoBehaviour>().ToArray())
                            script.Send(message, a);
                    }
                }
        }

        static float Radius(Collider collider)
        {
            return collider is SphereCollider sphere ? sphere.radius : 0;
        }
    }
}
