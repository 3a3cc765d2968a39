// Stand-in for the part of the Unity engine that runs the scripts: the scene's objects, the messages
// (Awake, OnEnable, Start, Update, OnApplicationQuit, OnApplicationPause), coroutines on simulated
// time, and what Unity's serializer guarantees on a new component. The player drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// The clock advances by this fixed step each frame, unlike Unity, whose frame time varies.
        /// Run(1) gives round(1 / 0.02) = 50 frames.
        /// </summary>
        public const float frameStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static bool loaded;
        internal static double now;
        public static bool quitting { get; private set; }
        /// <summary>Exceptions the scripts threw; Unity logs them and plays on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Forgets the scene and everything the engine and its services kept, as a new run of the game.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            errors.Clear();
            loaded = quitting = false;
            now = 0;
            Input.pressed = Input.down = null;
            Application.openedURLs.Clear();
            Advertisements.Advertisement.Reset();
        }

        /// <summary>The scene is built: Awake and OnEnable go to every active component, as on a scene load.</summary>
        public static void Load()
        {
            loaded = true;
            foreach (var b in Behaviours().Where(b => b.gameObject.activeInHierarchy).ToList())
                Wake(b);
        }

        /// <summary>One frame: Start where due, Update, then the coroutines whose wait is over.</summary>
        public static void Frame()
        {
            now += frameStep;
            Input.down = Input.pressed;
            Input.pressed = null;
            foreach (var b in Behaviours().Where(Running).ToList())
                if (!b.started && Running(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (var b in Behaviours().Where(b => b.started && Running(b)).ToList())
                Send(b, "Update");
            foreach (var c in coroutines.ToList())
                if (coroutines.Contains(c) && c.resumeAt < now)
                    Step(c);
            Input.down = null;
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / frameStep) && !quitting; i++)
                Frame();
        }

        public static void Pause(bool pause) => SendAll("OnApplicationPause", pause);

        public static void Quit()
        {
            if (quitting)
                return;
            quitting = true;
            SendAll("OnApplicationQuit");
        }

        internal static void Added(Component component)
        {
            FillSerialized(component, 0);
            if (loaded && component is MonoBehaviour b && b.gameObject.activeInHierarchy)
                Wake(b);
        }

        /// <summary>
        /// Only Awake and OnEnable go out here. A deactivated object's scripts get no OnDisable in
        /// this stub, unlike Unity, which sends it; only their coroutines are dropped.
        /// </summary>
        internal static void ActiveChanged(GameObject go)
        {
            if (!loaded)
                return;
            foreach (var b in Behaviours().Where(b => b.gameObject.activeInHierarchy && IsUnder(b.gameObject, go)).ToList())
                Wake(b);
            // Unity stops the coroutines of a deactivated object.
            coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                {
                    coroutines.Remove(c);
                    return;
                }
            }
            catch (Exception e)
            {
                coroutines.Remove(c);
                Log(e);
                return;
            }
            // A wait of s seconds ends at the first frame at or past it; anything else waits one frame.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? now + w.seconds - 1e-6 : now;
        }

        static bool Running(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        static bool IsUnder(GameObject child, GameObject root)
        {
            for (var t = child.transform; t != null; t = t.parent)
                if (t.gameObject == root)
                    return true;
            return false;
        }

        static IEnumerable<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>();

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled)
                Send(b, "OnEnable");
        }

        static void SendAll(string message, params object[] args)
        {
            foreach (var b in Behaviours().ToList())
                Send(b, message, args);
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            try
            {
                method.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        static void Log(Exception e)
        {
            errors.Add(e);
            Console.Error.WriteLine(e);
        }

        /// <summary>Unity's serializer never leaves a public string, array or [Serializable] class field null.</summary>
        static void FillSerialized(object target, int depth)
        {
            // Fields nested deeper than three levels are left null in this stub, whereas Unity's
            // serializer goes ten levels down.
            if (depth > 3)
                return;
            foreach (var f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object value = f.GetValue(target);
                var t = f.FieldType;
                bool serializable = t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t);
                if (value == null)
                {
                    if (t == typeof(string))
                        f.SetValue(target, "");
                    else if (t.IsArray)
                        f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                    else if (serializable)
                        f.SetValue(target, value = Activator.CreateInstance(t));
                }
                if (value != null && serializable)
                    FillSerialized(value, depth + 1);
            }
        }
    }
}
