// Stand-in for the game engine, not the engine itself: scene loads over the host's build list
// (Player.scenes). One scene is loaded at a time. See README.md.
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
    }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }

        public GameObject[] GetRootGameObjects() => Player.objects.Where(o => !o.kept).ToArray();
    }

    public static class SceneManager
    {
        private static readonly Scene untitled = new Scene { name = "", buildIndex = -1 };
        private static Scene active = untitled;
        private static int? pending;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => Request(Player.scenes.FindIndex(s => s.name == sceneName), sceneName);
        public static void LoadScene(int sceneBuildIndex) => Request(sceneBuildIndex, sceneBuildIndex);

        // The object belongs to the active scene again, so it is no longer kept across loads.
        public static void MoveGameObjectToScene(GameObject go, Scene scene) => go.kept = false;

        // The load takes effect at the end of the frame.
        private static void Request(int index, object asked)
        {
            if (index < 0 || index >= Player.scenes.Count)
            {
                Debug.LogError($"Scene {asked} is not in the build list; nothing was loaded.");
                return;
            }
            pending = index;
        }

        internal static void LoadPending()
        {
            if (!(pending is int index))
            {
                return;
            }
            pending = null;
            foreach (var gameObject in Player.objects.Where(o => !o.kept).ToArray())
            {
                Player.DestroyNow(gameObject);
            }
            sceneUnloaded?.Invoke(active);
            active = new Scene { name = Player.scenes[index].name, buildIndex = index };
            Player.scenes[index].make();
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            active = untitled;
            pending = null;
            sceneLoaded = null;
            sceneUnloaded = null;
        }
    }
}
