// A stand-in for Unity, not Unity: vectors, time, maths, random numbers and the log.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public static class Time
    {
        internal static decimal now;
        /// <summary>Scaled seconds since the host started afresh, summed exactly frame by frame.</summary>
        public static float time => (float)now;
        public static float timeScale { get; set; } = 1;
    }

    public static class Mathf
    {
        public static float Ceil(float f) => (float)System.Math.Ceiling(f);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        /// <summary>An int from min up to max, max left out.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}
