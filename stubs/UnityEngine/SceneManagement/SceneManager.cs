// Stand-in for the Unity engine: scenes, loaded by name from the host's scene table.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded { get { return name != null; } }
        public bool IsValid() { return name != null; }
        public int rootCount { get { return GetRootGameObjects().Length; } }
        public GameObject[] GetRootGameObjects() { return GameObject.all.Where(g => g.transform.parent == null && !g.keepOnLoad).ToArray(); }
    }

    public static class SceneManager
    {
        static Scene active;
        /// <summary>The scenes of the build, in build order: the host lists them.</summary>
        public static readonly List<string> BuildScenes = new List<string>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static int sceneCountInBuildSettings { get { return BuildScenes.Count; } }
        public static Scene GetActiveScene() { return active; }

        internal static void SetActive(string name)
        {
            active = new Scene { name = name, buildIndex = BuildScenes.IndexOf(name) };
            Time.levelLoadTime = Time.time;
        }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            // Loads and raises sceneLoaded at once, unlike Unity, which finishes the load in the
            // next frame.
            Engine.LoadScene(sceneName);
            sceneLoaded?.Invoke(active, mode);
        }
        public static void LoadScene(int index) { LoadScene(BuildScenes[index]); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            LoadScene(sceneName, mode);
            return new AsyncOperation();
        }
    }
}
