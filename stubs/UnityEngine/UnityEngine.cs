// A plain stand-in for the Unity engine, not Unity itself: only the members that the game's scripts
// call, doing what Unity does with them. The frame loop that drives them is in Engine.cs.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Object.name, so that a host can print what it shows.
    /// </summary>
    public class Object
    {
        public string name;
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Object
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("plays " + clip.name);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Transform
    {
        public Vector3 localPosition;
        public Vector3 position;
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public enum KeyCode
    {
        Space
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// Scaled seconds since the active scene was loaded.
        /// </summary>
        public static float timeSinceLevelLoad
        {
            get { return (float)Engine.levelTime; }
        }
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key)
        {
            return Engine.releasedKey == key;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class GUI
    {
        /// <summary>
        /// Draws the button and answers true once for a click that the host passed on.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Engine.button = text;
            bool clicked = Engine.clicked;
            Engine.clicked = false;
            return clicked;
        }
    }

    public class MonoBehaviour
    {
        public Transform transform { get; } = new Transform();

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Schedule(this, methodName, time, repeatRate);
        }

        /// <summary>
        /// Drops all of this component's pending calls.
        /// </summary>
        public void CancelInvoke()
        {
            Engine.calls.RemoveAll(call => call.component == this);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Object
    {
        private float fill = 1;

        public Sprite sprite;

        /// <summary>
        /// Clamped to 0..1, as Unity does.
        /// </summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0, 1); }
        }
    }

    public class Text
    {
        public string text;
    }

    public class Button
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.activeScene };
        }

        /// <summary>
        /// Takes effect at the start of the next frame, as in Unity.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}
