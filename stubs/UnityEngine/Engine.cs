// Stand-in for the rest of the Unity engine the game's scripts call: time, input, saved values, scene
// loading, sound and small value types. What Unity would do outside the program (a sound, a browser,
// quitting) is logged as one line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f, deltaTime, time;
    }

    public enum KeyCode { Escape, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => PlayerLoop.down.Contains(key);
        /// <summary>
        /// This is true only in the frame after Press, the same as GetKeyDown; Unity's GetKey stays
        /// true for as long as the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => PlayerLoop.down.Contains(key);
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            if (Array.IndexOf(PlayerLoop.BuildList, name) < 0)
                Debug.Log("Scene '" + name + "' couldn't be loaded because it is not in the build list");
            else
                PlayerLoop.requested = name;
        }

        public static void LoadLevel(int index) => LoadLevel(PlayerLoop.BuildList[index]);

        public static void Quit()
        {
            Debug.Log("Application Quit");
            PlayerLoop.Quit = true;
        }

        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
    }

    public static class Screen
    {
        public static bool lockCursor;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
        public static float Max(float a, float b) => Math.Max(a, b);
    }

    /// <summary>Prints a message once while it repeats from frame to frame, as the console's Collapse shows it.</summary>
    public static class Debug
    {
        static readonly HashSet<string> thisFrame = new HashSet<string>();
        static HashSet<string> lastFrame = new HashSet<string>();

        public static void Log(object message)
        {
            var text = message + "";
            lock (thisFrame)
                if (thisFrame.Add(text) && !lastFrame.Contains(text)) Console.WriteLine(text);
        }

        internal static void NextFrame()
        {
            lock (thisFrame)
            {
                lastFrame = new HashSet<string>(thisFrame);
                thisFrame.Clear();
            }
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// isPlaying stays true until Stop is called, unlike Unity, where it turns false once the
        /// clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("AudioSource Play: " + clip?.name);
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log("AudioSource Stop: " + clip?.name);
        }

        public void PlayOneShot(AudioClip oneShot) => Debug.Log("AudioSource PlayOneShot: " + oneShot?.name);
    }

    public static class AudioListener
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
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
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public class Texture2D : Object { }

    public class GUISkin : Object { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        /// <summary>
        /// This is a plain field with no clamp, so += can carry it past 1; Unity's Image.fillAmount
        /// setter clamps it to 0–1.
        /// </summary>
        public float fillAmount = 1f;
    }
}
