// Stand-in for the game engine's player loop, the host-side part of the engine stand-in: it
// registers and loads scenes, makes prefabs, runs frames of 0.02 s (Start, FixedUpdate, the
// physics step and its contacts, Update, Invoke calls, coroutines, Destroy, scene loads) and
// turns a press on the screen into OnMouseDown and a mouse-button release.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;

        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due, rate;
        }

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float due;
            public int frame;
        }

        /// <summary>The scene's objects, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(GameObject obj, float due)> destroys = new List<(GameObject, float)>();
        static readonly List<(string name, Action builder)> scenes = new List<(string, Action)>();
        static List<Component> waking;
        static string pendingScene;
        static int frameCount;

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;

        public static string SceneName(int index) => scenes[index].name;

        /// <summary>An object kept out of the scene, used only as an original for Instantiate.</summary>
        public static GameObject Prefab(string name, string tag = "Untagged")
        {
            return new GameObject(name, true) { tag = tag };
        }

        /// <summary>A scene with no builder loads empty.</summary>
        public static void RegisterScene(string name, Action builder)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add((name, builder));
        }

        internal static void RequestLoad(string name)
        {
            pendingScene = name;
        }

        /// <summary>
        /// Destroys the scene's objects and runs the builder at once. Awake waits until the builder
        /// returns, then runs for every component in the order added, as a scene file's would.
        /// </summary>
        public static void Load(string name)
        {
            foreach (GameObject o in objects)
            {
                Kill(o);
            }
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            Collider2D.contacts.Clear();
            pendingScene = null;
            Application.loadedLevel = scenes.FindIndex(s => s.name == name);
            waking = new List<Component>();
            scenes[Application.loadedLevel].builder?.Invoke();
            List<Component> woken = waking;
            waking = null;
            foreach (Component c in woken)
            {
                Awaken(c);
            }
        }

        internal static void Awaken(Component c)
        {
            if (waking != null)
            {
                waking.Add(c);
            }
            else if (c is MonoBehaviour b)
            {
                b.Call("Awake", null);
            }
        }

        internal static void DestroyAt(GameObject obj, float due)
        {
            destroys.Add((obj, due));
        }

        static void Kill(GameObject obj)
        {
            obj.destroyed = true;
            foreach (Component c in obj.components)
            {
                c.destroyed = true;
            }
        }

        /// <summary>Steps a coroutine to its next yield: null waits a frame, WaitForSeconds that much game time.</summary>
        internal static void Resume(Coroutine c)
        {
            c.frame = frameCount;
            if (c.routine.MoveNext())
            {
                c.due = c.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time;
                if (!coroutines.Contains(c))
                {
                    coroutines.Add(c);
                }
            }
            else
            {
                coroutines.Remove(c);
            }
        }

        /// <summary>The player presses at a screen point; the release shows in the next frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            foreach (GameObject o in objects.ToArray())
            {
                Collider2D col = o.GetComponent<Collider2D>();
                if (o.activeSelf && col != null && col.enabled && col.Contains(point))
                {
                    o.SendMessage("OnMouseDown");
                }
            }
            Input.released = true;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            frameCount++;
            bool release = Input.released;
            Input.released = false;
            Input.buttonUp = release;
            Time.deltaTime = FrameTime * Time.timeScale;
            Send(null);
            if (Time.timeScale > 0)
            {
                Send("FixedUpdate");
                Rigidbody2D.Step(FrameTime);
                Collider2D.Contacts();
            }
            Send("Update");
            Input.buttonUp = false;

            foreach (Invocation i in invokes.ToArray())
            {
                if (i.owner.destroyed)
                {
                    invokes.Remove(i);
                }
                else if (i.due <= Time.time)
                {
                    i.due += i.rate;
                    i.owner.Call(i.method, null);
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner.destroyed)
                {
                    coroutines.Remove(c);
                }
                else if (c.frame != frameCount && c.due <= Time.time)
                {
                    Resume(c);
                }
            }
            foreach (var d in destroys.ToArray())
            {
                if (d.due <= Time.time)
                {
                    destroys.Remove(d);
                    Kill(d.obj);
                    objects.Remove(d.obj);
                }
            }
            if (pendingScene != null)
            {
                Load(pendingScene);
            }
            Time.Advance(FrameTime * Time.timeScale);
        }

        /// <summary>Start before a script's first message, then the message, to every active script.</summary>
        static void Send(string message)
        {
            foreach (MonoBehaviour b in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray())
            {
                if (!b.isActiveAndEnabled)
                {
                    continue;
                }
                if (!b.started)
                {
                    b.started = true;
                    b.Call("Start", null);
                }
                if (message != null && b.isActiveAndEnabled)
                {
                    b.Call(message, null);
                }
            }
        }
    }
}
