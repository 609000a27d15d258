// Stand-in for Unity's Debug, PlayerPrefs (in memory), JsonUtility (on System.Text.Json), Input (what a test presses), Gizmos, Application, GUIUtility's clipboard.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void Log(object message, LogType type)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(text);
            // The stack trace is always passed empty here, unlike Unity, which supplies one.
            logMessageReceived?.Invoke(text, string.Empty, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Application.Log(message, LogType.Log); }
        /// <summary>
        /// Ignores the context object, which Unity uses to link the message to it.
        /// </summary>
        public static void Log(object message, Object context) { Application.Log(message, LogType.Log); }
        public static void LogWarning(object message) { Application.Log(message, LogType.Warning); }
        public static void LogWarning(object message, Object context) { Application.Log(message, LogType.Warning); }
        public static void LogError(object message) { Application.Log(message, LogType.Error); }
        public static void LogError(object message, Object context) { Application.Log(message, LogType.Error); }
        public static void LogException(Exception exception) { Application.Log(exception, LogType.Exception); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
        /// <summary>
        /// Does nothing, so values live only in memory, unlike Unity, which writes them to storage.
        /// </summary>
        public static void Save() { }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
        /// <summary>
        /// System.Text.Json also writes public properties and skips private SerializeField fields,
        /// unlike Unity's JsonUtility, which uses serialized fields only.
        /// </summary>
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
        Space = 32,
        A = 97,
        R = 114
    }

    /// <summary>Input reads only what a test pressed: nothing by default. Presses last one frame.</summary>
    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static readonly HashSet<int> buttonsDown = new HashSet<int>();

        public static Vector3 mousePosition { get; set; }

        /// <summary>
        /// An axis never set gives 0 here, whereas Unity throws for an axis not set up in its input
        /// manager.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }

        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
        public static void PressKey(KeyCode key) { keysDown.Add(key); }
        public static void PressMouseButton(int button, Vector3 position) { buttonsDown.Add(button); mousePosition = position; }

        internal static void EndFrame()
        {
            keysDown.Clear();
            buttonsDown.Clear();
        }

        internal static void Clear()
        {
            EndFrame();
            axes.Clear();
            mousePosition = Vector3.zero;
        }
    }

    /// <summary>Keeps what is drawn, as the scene view would show it.</summary>
    public static class Gizmos
    {
        public static readonly List<KeyValuePair<Vector3, string>> drawnIcons = new List<KeyValuePair<Vector3, string>>();

        public static Color color { get; set; } = Color.white;

        public static void DrawIcon(Vector3 center, string name)
        {
            drawnIcons.Add(new KeyValuePair<Vector3, string>(center, name));
        }
    }

    /// <summary>The clipboard, kept in memory.</summary>
    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = "";
    }

    public struct LayerMask
    {
        private static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        /// <summary>
        /// Knows only the built-in layers, so a project's own layer names give -1.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            return Array.IndexOf(builtIn, layerName);
        }
    }

    public class AnimationCurve
    {
        private readonly float timeStart;
        private readonly float valueStart;
        private readonly float timeEnd;
        private readonly float valueEnd;

        private AnimationCurve(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            this.timeStart = timeStart;
            this.valueStart = valueStart;
            this.timeEnd = timeEnd;
            this.valueEnd = valueEnd;
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd);
        }

        /// <summary>Smoothstep between the two keys.</summary>
        public float Evaluate(float time)
        {
            float t = timeEnd == timeStart ? 1f : Mathf.Clamp01((time - timeStart) / (timeEnd - timeStart));
            return valueStart + (valueEnd - valueStart) * t * t * (3f - 2f * t);
        }
    }

    public class WWW : IDisposable
    {
        /// <summary>
        /// Encodes a space as %20, where Unity's EscapeURL writes a plus sign.
        /// </summary>
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }

        public void Dispose() { }
    }
}
