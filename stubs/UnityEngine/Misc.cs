// A stand-in for the Unity engine: time, saved settings, input, sound, animation, logging and gizmos.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // Kept for the life of the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.pressed.Contains(key);
        public static bool GetButtonDown(string buttonName) => Engine.pressed.Contains(buttonName);
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Plays nothing, unlike Unity, which plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class GUITexture : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        /// <summary>
        /// Any name is stored, unlike Unity, which warns when the controller has no parameter of
        /// that name.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;

        internal override Component Clone()
        {
            var copy = (Animator)base.Clone();
            copy.bools = new Dictionary<string, bool>(bools);
            return copy;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) => this.type = type;
    }

    public static class Debug
    {
        static HashSet<string> last = new HashSet<string>(), now = new HashSet<string>();

        // Written out, unless the same message was written in the frame before.
        public static void Log(object message)
        {
            var text = message?.ToString() ?? "Null";
            now.Add(text);
            if (!last.Contains(text)) Console.WriteLine(text);
        }

        internal static void NextFrame()
        {
            last = now;
            now = new HashSet<string>();
        }
    }

    public static class Application
    {
        /// <summary>
        /// Writes the address instead of opening it, as Unity would.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Gizmos
    {
        public static Matrix4x4 matrix;
        public static Color color;
        public static void DrawCube(Vector3 center, Vector3 size) => Engine.Cubes.Add((matrix, color, center, size));
    }
}
