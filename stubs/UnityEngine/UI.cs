// A stand-in for the Unity engine, not the engine: UI buttons, their events and scene loading.
using System;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;
        public void AddListener(UnityAction listener) => listeners += listener;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";

        /// <summary>Raised with the new scene, so that the host's part can build its objects.</summary>
        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string name)
        {
            foreach (var g in Host.scene.ToList()) Object.Destroy(g);
            active = name;
            Time.timeSinceLevelLoad = 0;
            sceneLoaded?.Invoke(GetActiveScene());
        }
    }
}
