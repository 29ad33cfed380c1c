// Stand-in for the Unity engine's modules: UI Text, scene management, the Standard Assets' BloomOptimized
// image effect (draws nothing) and the Advertisements namespace (only named by a using).
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public int buildIndex { get; }
        public string name { get; }
        public Scene(int buildIndex, string name) { this.buildIndex = buildIndex; this.name = name; }
    }

    public class AsyncOperation { }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return Engine.active; }
        public static AsyncOperation LoadSceneAsync(int index) { return LoadSceneAsync(index, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int index, LoadSceneMode mode)
        {
            Engine.pending = index;
            return new AsyncOperation();
        }
        public static AsyncOperation UnloadSceneAsync(int index) { return new AsyncOperation(); }
    }
}

namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : UnityEngine.MonoBehaviour
    {
        public float intensity = 0.75f;
    }
}

namespace UnityEngine.Advertisements
{
    static class Advertisement { }
}
