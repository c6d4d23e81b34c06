// Stand-in for the Unity engine (not Unity's code): the frame loop, coroutines, Time and Input.
// The host and the tests start a new scene, run frames, and hold keys down for a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SimpleFileBrowser;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<Component> all = new List<Component>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        internal sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object wait;
            public int frame;
            public float resumeAt;
        }

        /// <summary>True once Application.Quit has been called: the loop stops after the frame.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Empties the scene and the engine's state; PlayerPrefs are read again from their file.</summary>
        public static void NewScene()
        {
            all.Clear();
            destroyQueue.Clear();
            routines.Clear();
            held.Clear();
            heldBefore.Clear();
            QuitRequested = false;
            Time.captureFramerate = 0;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            Time.time = 0f;
            RenderTexture.active = null;
            Resources.assets.Clear();
            PlayerPrefs.Reload();
            FileBrowser.Success = false;
            FileBrowser.Result = null;
        }

        /// <summary>
        /// One frame with the given keys held: Start where due, Update, the coroutines whose wait
        /// is over, LateUpdate, the end-of-frame coroutines, the deferred Destroys; then Time
        /// advances.
        /// </summary>
        public static void RunFrame(params KeyCode[] keys)
        {
            heldBefore = held;
            held = new HashSet<KeyCode>(keys);
            var behaviours = all.OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => b.isActiveAndEnabled && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }

            Send(behaviours, "Update");
            Resume(r => !(r.wait is WaitForEndOfFrame) && r.frame < Time.frameCount && Time.time >= r.resumeAt);
            Send(behaviours, "LateUpdate");
            Resume(r => r.wait is WaitForEndOfFrame);
            DestroyQueued();
            PlayerPrefs.Save();
            Time.time += (Time.captureFramerate > 0 ? 1f / Time.captureFramerate : 1f / 60f) * Time.timeScale;
            Time.frameCount++;
        }

        public static void RunFrames(int count)
        {
            for (var i = 0; i < count && !QuitRequested; i++)
            {
                RunFrame();
            }
        }

        static void Send(List<MonoBehaviour> behaviours, string message)
        {
            foreach (var behaviour in behaviours.Where(b => b.started && b.isActiveAndEnabled))
            {
                Call(behaviour, message);
            }
        }

        /// <summary>Calls the behaviour's own method of that name, private or not, as Unity does.</summary>
        static void Call(MonoBehaviour behaviour, string message)
        {
            var method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        /// <summary>Calls OnEnable or OnDisable on each behaviour under root whose state changed.</summary>
        internal static void Refresh(GameObject root)
        {
            foreach (var behaviour in root.GetComponentsInChildren<MonoBehaviour>())
            {
                var running = behaviour.isActiveAndEnabled;
                if (running != behaviour.running)
                {
                    behaviour.running = running;
                    Call(behaviour, running ? "OnEnable" : "OnDisable");
                }
            }
        }

        internal static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }

            if (!more)
            {
                return;
            }

            routine.wait = routine.body.Current;
            routine.frame = Time.frameCount;
            routine.resumeAt = routine.wait is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
            routines.Add(routine);
        }

        static void Resume(Func<Routine, bool> due)
        {
            foreach (var routine in routines.Where(due).ToList())
            {
                routines.Remove(routine);
                if (!routine.owner.destroyed)
                {
                    Step(routine);
                }
            }
        }

        /// <summary>A destroyed object leaves its parent, and its behaviours stop; a destroyed texture frees its memory.</summary>
        static void DestroyQueued()
        {
            foreach (var obj in destroyQueue.ToList())
            {
                if (obj is Texture texture)
                {
                    Texture.currentTextureMemory -= texture.destroyed ? 0 : (ulong)texture.pixels.Length * 4;
                    texture.destroyed = true;
                    continue;
                }

                var gameObject = obj as GameObject ?? ((Component)obj).gameObject;
                var gone = obj is GameObject ? gameObject.GetComponentsInChildren<Component>() : new[] { (Component)obj };
                foreach (var component in gone)
                {
                    component.destroyed = true;
                    all.Remove(component);
                    component.gameObject.components.Remove(component);
                    if (component is MonoBehaviour behaviour && behaviour.running)
                    {
                        behaviour.running = false;
                        Call(behaviour, "OnDisable");
                    }
                }

                if (obj is GameObject)
                {
                    gameObject.destroyed = true;
                    gameObject.transform.parent?.children.Remove(gameObject.transform);
                    gameObject.transform.parent = null;
                }
            }

            destroyQueue.Clear();
        }
    }

    public static class Time
    {
        public static int captureFramerate;
        public static float timeScale = 1f;
        public static int frameCount;

        /// <summary>Scaled game time: a frame lasts 1/captureFramerate seconds (1/60 unset), times timeScale.</summary>
        public static float time;
    }

    public enum KeyCode
    {
        A,
        D,
        S,
        W,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow,
        RightShift,
        LeftShift,
        RightControl,
        LeftControl
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.held.Contains(key);
        }

        /// <summary>True only in the frame the key went down.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.held.Contains(key) && !Engine.heldBefore.Contains(key);
        }
    }
}
