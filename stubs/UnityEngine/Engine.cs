// Stands in for the engine's static services: Time, Debug (to standard error), Application, Resources, Input and the script attributes.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>Advanced by EngineHost.RunFrame; realtimeSinceStartup advances with the frames too.</summary>
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Debug
    {
        /// <summary>
        /// The context argument goes unused here; in the engine it links the console entry to that
        /// object.
        /// </summary>
        public static void Log(object message, Object context = null) { Write("Log", message); }
        public static void LogWarning(object message, Object context = null) { Write("Warning", message); }
        public static void LogError(object message, Object context = null) { Write("Error", message); }
        public static void LogErrorFormat(string format, params object[] args) { Write("Error", string.Format(format, args)); }
        public static void LogException(Exception exception, Object context = null) { Write("Exception", exception); }
        static void Write(string level, object message) { Console.Error.WriteLine(level + ": " + message); }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        /// <summary>Set through EngineHost.Platform; WindowsPlayer by default.</summary>
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.WindowsPlayer;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android; } }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; } }
        /// <summary>
        /// Always true, even when Application.platform is an editor platform; the engine gives
        /// false in edit mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

        /// <summary>EngineHost.PersistentDataPath, created when read.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(EngineHost.PersistentDataPath); return EngineHost.PersistentDataPath; }
        }
    }

    /// <summary>Returns what the host registered with EngineHost.RegisterResource, else null.</summary>
    public static class Resources
    {
        public static Object Load(string path) { return EngineHost.Resource(path); }
        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    /// <summary>Key presses, mouse buttons, the mouse position and touches come from EngineHost (PressKey, PressMouseButton/ReleaseMouseButton, MousePosition, Touches). A mouse is present off mobile.</summary>
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return EngineHost.keysDown.Contains(key); }
        public static bool GetMouseButtonUp(int button) { return EngineHost.mouseUps.Contains(button); }
        public static bool GetMouseButton(int button) { return EngineHost.mouseHeld.Contains(button); }
        public static bool mousePresent { get { return !Application.isMobilePlatform; } }
        public static Vector3 mousePosition { get { return EngineHost.MousePosition; } }
        public static Touch[] touches { get { return EngineHost.Touches.ToArray(); } }
    }

    /// <summary>
    /// Carries only fingerId and position; the engine's Touch also has phase, deltaPosition,
    /// tapCount and more.
    /// </summary>
    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
    }

    /// <summary>A desktop screen's density.</summary>
    public static class Screen
    {
        /// <summary>
        /// Fixed at 96 on every platform; the engine reports the device's own density, or 0 when it
        /// cannot tell.
        /// </summary>
        public static float dpi { get { return 96f; } }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        KeypadEnter = 271, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>
    /// Nothing in EngineHost reads this, so a script runs the same with or without it; in the
    /// engine it makes the script run in edit mode too.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) { m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) : this(requiredComponent, requiredComponent2) { m_Type2 = requiredComponent3; }
    }
}
