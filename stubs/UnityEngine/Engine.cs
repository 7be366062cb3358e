// The frame loop of the Unity stand-in: the engine's own part, which Unity does out of sight, and
// no Unity API. The host sets the scenes and passes clicks and keys; Frame runs one frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// A scene's components by the scene's name, their fields wired; it stands in for the
        /// .unity scene files.
        /// </summary>
        public static Func<string, MonoBehaviour[]> scenes;

        /// <summary>
        /// The active scene's components.
        /// </summary>
        public static MonoBehaviour[] components = new MonoBehaviour[0];

        /// <summary>
        /// The label of the GUI button drawn in the last frame, or null.
        /// </summary>
        public static string button;

        internal static string activeScene;
        internal static string pendingScene;
        internal static double levelTime;
        internal static KeyCode? releasedKey;
        internal static bool clicked;
        internal static List<Call> calls = new List<Call>();

        internal class Call
        {
            public MonoBehaviour component;
            public string method;
            public double due;
            public double repeatRate;
        }

        /// <summary>
        /// Input.GetKeyUp answers true for the key in the next frame.
        /// </summary>
        public static void ReleaseKey(KeyCode key)
        {
            releasedKey = key;
        }

        /// <summary>
        /// The next GUI.Button drawn returns true, once.
        /// </summary>
        public static void Click()
        {
            clicked = true;
        }

        internal static void Schedule(MonoBehaviour component, string method, float time, float repeatRate)
        {
            calls.Add(new Call { component = component, method = method, due = levelTime + time, repeatRate = repeatRate });
        }

        /// <summary>
        /// One frame of that much unscaled time.
        /// </summary>
        public static void Frame(float seconds)
        {
            if (pendingScene != null)
            {
                activeScene = pendingScene;
                pendingScene = null;
                components = scenes(activeScene);
                levelTime = 0;
                calls.Clear();
                // Components only come with a scene, so this is where each one starts.
                foreach (MonoBehaviour component in components)
                {
                    Send(component, "Start");
                }
            }
            levelTime += seconds * Time.timeScale;
            // A call that has come due fires, a repeating one as often as it came due; the small
            // margin keeps float frame lengths from putting a tick off by a frame.
            foreach (Call call in calls.ToArray())
            {
                while (calls.Contains(call) && call.due <= levelTime + 1e-6)
                {
                    if (call.repeatRate > 0)
                    {
                        call.due += call.repeatRate;
                    }
                    else
                    {
                        calls.Remove(call);
                    }
                    Send(call.component, call.method);
                }
            }
            foreach (MonoBehaviour component in components)
            {
                Send(component, "Update");
            }
            button = null;
            foreach (MonoBehaviour component in components)
            {
                Send(component, "OnGUI");
            }
            releasedKey = null;
            clicked = false;
        }

        private static void Send(MonoBehaviour component, string method)
        {
            MethodInfo found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null)
            {
                found.Invoke(component, null);
            }
        }
    }
}
