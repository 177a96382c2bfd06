// Stand-in for Unity (UnityEngine): the static services, value types and inspector attributes that the
// scripts call. Input is fed by the host with Input.SetKey.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only these keys exist here, numbered from 0. Unity's KeyCode has many more keys, with other
    /// values, such as Return 13 and Escape 27.
    /// </summary>
    public enum KeyCode { None, Return, Escape, A, D, E, Q, S, W, RightArrow, LeftArrow }

    public static class Input
    {
        private static readonly HashSet<KeyCode> _held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> _pressed = new HashSet<KeyCode>();
        private static HashSet<KeyCode> _downThisFrame = new HashSet<KeyCode>();

        // The host holds (true) or releases (false) a key; a key pressed since the last frame is down
        // during the next one.
        public static void SetKey(KeyCode key, bool held)
        {
            if (held && _held.Add(key)) _pressed.Add(key);
            if (!held) _held.Remove(key);
        }

        public static bool GetKeyDown(KeyCode key) => _downThisFrame.Contains(key);
        public static bool GetKey(KeyCode key) => _held.Contains(key) || _downThisFrame.Contains(key);

        internal static void BeginFrame()
        {
            _downThisFrame = new HashSet<KeyCode>(_pressed);
            _pressed.Clear();
        }

        internal static void Reset() { _held.Clear(); _pressed.Clear(); _downThisFrame.Clear(); }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
    }

    public static class Random
    {
        private static System.Random _random = new System.Random();

        public static void InitState(int seed) => _random = new System.Random(seed);

        // Upper bound excluded.
        public static int Range(int minInclusive, int maxExclusive) =>
            maxExclusive <= minInclusive ? minInclusive : _random.Next(minInclusive, maxExclusive);

        // Upper bound included.
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (maxInclusive - minInclusive) * (_random.Next(0, (1 << 24) + 1) / (float)(1 << 24));
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) => Write(message, LogType.Log);
        public static void LogWarning(object message) => Write(message, LogType.Warning);
        public static void LogError(object message) => Write(message, LogType.Error);
        public static void LogException(Exception exception) => Write(exception, LogType.Exception);

        private static void Write(object message, LogType type)
        {
            string text = message?.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Log(text, type);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;

        // The folder for save files: a setting of the host.
        public static string dataPath { get; set; } = Environment.CurrentDirectory;

        /// <summary>
        /// Quit only sets Engine.quit here. In a built Unity player it closes the application.
        /// </summary>
        public static void Quit() => Engine.quit = true;

        /// <summary>
        /// The stack-trace argument is always an empty string here. Unity can pass the stack trace
        /// of the logged message.
        /// </summary>
        internal static void Log(string text, LogType type) => logMessageReceived?.Invoke(text, "", type);
        internal static void ClearLogCallbacks() => logMessageReceived = null;
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; } = true;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    [Serializable]
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    [Serializable]
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    [Serializable]
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TextAreaAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SpaceAttribute : Attribute
    {
        public readonly float height;
        public SpaceAttribute(float height) { this.height = height; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
