// A stand-in for the Unity engine: saved prefs, the application, JSON and scene loading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>Kept in memory: a missing key gives "", 0 or 0f.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
        public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int value ? value : 0;
        public static float GetFloat(string key) => prefs.GetValueOrDefault(key) is float value ? value : 0f;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Application
    {
        /// <summary>The StreamingAssets folder beside the built program.</summary>
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene().buildIndex;

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            Engine.openedURL = url;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        /// <summary>The scene's place in the build's scene list, -1 when it isn't listed.</summary>
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "", buildIndex = -1 };
        public static event Action<Scene> sceneLoaded;

        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
        public static Scene GetActiveScene() => active;

        internal static void Loaded(string name, int buildIndex)
        {
            active = new Scene { name = name, buildIndex = buildIndex };
            sceneLoaded?.Invoke(active);
        }
    }
}
