// Stand-in for the Unity engine (not Unity itself): values, time, screen, scenes and saved settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>The point a fraction t (kept between 0 and 1) of the way from a to b.</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public static class Time
    {
        /// <summary>The length of the frame that the host runs.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>Set by the host.</summary>
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadLevel(string name) => Host.cenaPendente = name;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> valores = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => valores[key] = value;

        public static int GetInt(string key) => valores.TryGetValue(key, out int valor) ? valor : 0;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float segundos;

        public WaitForSeconds(float seconds) => segundos = seconds;
    }
}
