// A stand-in for the Unity engine: the host's side (not Unity's API). It keeps the scenes, runs
// fixed frames of 0.02 s, calls the scripts' messages by name, resumes coroutines and invokes,
// hands on key and button presses, and runs the editor's gizmo pass.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator it; public string method; public int frame; public double at; }

        static readonly List<(string path, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();
        static bool building;
        static int frameCount;
        static double time;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static int loaded = -1, requested = -1;
        internal static HashSet<object> pressed = new HashSet<object>(), next = new HashSet<object>();

        /// <summary>Each cube that Gizmos.DrawCube drew in the last gizmo pass.</summary>
        public static readonly List<(Matrix4x4 matrix, Color color, Vector3 center, Vector3 size)> Cubes = new List<(Matrix4x4, Color, Vector3, Vector3)>();

        internal static string ScenePath => scenes[loaded].path;

        /// <summary>Adds a scene, indexed in the order added, as the build settings list them.</summary>
        public static void AddScene(string path, Action build) => scenes.Add((path, build));

        internal static int SceneIndex(string path) => scenes.FindIndex(s => s.path == path);

        /// <summary>Holds a key (a KeyCode) or a named button down for the next frame.</summary>
        public static void Press(object keyOrButton) => next.Add(keyOrButton);

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.02); i++) Frame();
        }

        public static void DrawGizmos()
        {
            Cubes.Clear();
            foreach (var b in Live()) Send(b, "OnDrawGizmos");
        }

        static void Frame()
        {
            frameCount++;
            pressed = next;
            next = new HashSet<object>();
            Time.deltaTime = 0.02f * Time.timeScale;
            time += Time.deltaTime;
            var live = Live();
            foreach (var b in live.Where(b => !b.started && IsLive(b)))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in live.Where(IsLive)) Send(b, "FixedUpdate");
            Contacts();
            foreach (var b in live.Where(b => b.started && IsLive(b))) Send(b, "Update");
            foreach (var r in routines.ToList())
                if (routines.Contains(r) && frameCount >= r.frame && time >= r.at - 1e-6) Step(r);
            Debug.NextFrame();
            if (requested >= 0) Load(requested);
        }

        static void Load(int index)
        {
            requested = -1;
            objects = new List<GameObject>();
            routines.Clear();
            contacts.Clear();
            loaded = index;
            building = true;
            scenes[index].build();
            building = false;
            foreach (var o in objects.ToList()) Wake(o);
        }

        static List<MonoBehaviour> Live() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static bool IsLive(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy && objects.Contains(b.gameObject);

        // Awake, once, for each component of an active object and its active children.
        internal static void Wake(GameObject o)
        {
            if (!o.activeInHierarchy) return;
            foreach (var c in o.components.ToList()) Awake(c);
            for (int i = 0; i < o.transform.childCount; i++) Wake(o.transform.GetChild(i).gameObject);
        }

        internal static void Awake(Component c)
        {
            if (building || c.awoken) return;
            c.awoken = true;
            Send(c, "Awake");
        }

        // Calls a message by name, private ones too; a script's exception is written out and the loop goes on.
        internal static object Send(Component c, string message, params object[] args)
        {
            var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return null;
            try
            {
                return m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                return null;
            }
        }

        // A coroutine runs at once up to its first yield; an invoke waits for its delay.
        internal static void Start(MonoBehaviour owner, IEnumerator it, string method, float delay)
        {
            var r = new Routine { owner = owner, it = it, method = method, frame = frameCount + 1, at = time + delay };
            routines.Add(r);
            if (it != null) Step(r);
        }

        static void Step(Routine r)
        {
            if (r.method != null)
            {
                routines.Remove(r);
                Send(r.owner, r.method);
                return;
            }
            bool more = false;
            try
            {
                more = r.it.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            r.frame = frameCount + 1;
            r.at = time + ((r.it.Current as WaitForSeconds)?.seconds ?? 0);
        }

        internal static List<BoxCollider> Boxes() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<BoxCollider>().Where(b => b.enabled).ToList();

        // A body's box that newly overlaps a box of another root: a trigger or a collision message.
        static void Contacts()
        {
            var boxes = Boxes();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            foreach (var a in boxes.Where(a => a.GetComponent<Rigidbody>() != null))
                foreach (var b in boxes.Where(b => b.transform.root != a.transform.root && a.Overlaps(b)))
                {
                    now.Add((a, b));
                    if (contacts.Contains((a, b))) continue;
                    foreach (var s in a.gameObject.components.OfType<MonoBehaviour>().ToList())
                    {
                        if (a.isTrigger || b.isTrigger) Send(s, "OnTriggerEnter", b);
                        else Send(s, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                    }
                }
            contacts = now;
        }
    }
}
