// Stand-in of the game engine's global services (not the engine): time, input, settings, scenes
// and events, as plain state that the host loop moves on and resets.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Scaled time: at a timeScale of 0 nothing waits out.</summary>
    public static class Time
    {
        public static float time => (float)Host.time;
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);

        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
    }

    public enum SystemLanguage { English, Russian, French, German, Italian, Spanish, Unknown }

    public enum KeyCode { E }

    public enum CursorLockMode { None, Locked }

    public static class Application
    {
        public static bool isPlaying { get; internal set; } = true;

        /// <summary>Follows the current UI culture.</summary>
        public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch
        {
            "en" => SystemLanguage.English,
            "ru" => SystemLanguage.Russian,
            "fr" => SystemLanguage.French,
            "de" => SystemLanguage.German,
            "it" => SystemLanguage.Italian,
            "es" => SystemLanguage.Spanish,
            _ => SystemLanguage.Unknown,
        };

        /// <summary>Ends the host loop.</summary>
        public static void Quit() => isPlaying = false;

        public static void OpenURL(string url) => Console.WriteLine(url);
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    public static class QualitySettings
    {
        internal static int level;

        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Input
    {
        /// <summary>True in the frame in which the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
    }

    public static class Debug
    {
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class HideInInspector : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>Scenes are not written: the host builds a scene's objects in code.</summary>
    public static class SceneManager
    {
        /// <summary>Destroys every object that DontDestroyOnLoad did not keep.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Host.scene = sceneBuildIndex;
            foreach (var o in Host.objects.Where(o => !Kept(o)).ToList())
                Object.Destroy(o);
        }

        static bool Kept(GameObject o) => o.kept || o.transform.parent != null && Kept(o.transform.parent.gameObject);

        public static Scene GetActiveScene() => new Scene { buildIndex = Host.scene };
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }

    public class UnityEvent<T0>
    {
        UnityAction<T0> calls;

        public void AddListener(UnityAction<T0> call) => calls += call;
        public void Invoke(T0 arg0) => calls?.Invoke(arg0);
    }
}
