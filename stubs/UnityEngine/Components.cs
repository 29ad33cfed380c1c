// Stand-in for the Unity engine: time, saved settings, input, physics contacts, rendering, audio and the
// engine components the scripts use. The renderer draws nothing; sprites, clips and materials are blank.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float time { get; private set; }
        internal static int frameCount { get; private set; }
        internal static void Step()
        {
            frameCount++;
            deltaTime = timeScale / 60f;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
        }
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();
        public static IEnumerable<KeyValuePair<string, int>> All { get { return ints; } }
        public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static void DeleteAll() { ints.Clear(); }
        public static void Save() { }
    }

    public enum KeyCode { E = 101 }
    public enum TouchPhase { Moved }
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static readonly List<KeyCode> keys = new List<KeyCode>();
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate;
        public static readonly List<string> Opened = new List<string>();
        public static void OpenURL(string url) { Console.WriteLine("app: open " + url); Opened.Add(url); }
        public static void Quit() { Console.WriteLine("app: quit"); Engine.Quit = true; }
    }

    public static class QualitySettings { public static int vSyncCount; }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class WaitForEndOfFrame { }

    public struct Ray { }
    public struct RaycastHit { public Collider collider; }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            // The ray passes colliders that are off and goes on to the tapped object behind.
            Collider c = Engine.pointer.FirstOrDefault(p => p != null && p.enabled && p.gameObject.activeInHierarchy);
            hit = new RaycastHit { collider = c };
            return c != null;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class BoxCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public void AddForce(Vector3 force) { velocity += force; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
    }

    public enum DepthTextureMode { Depth }
    public enum TextureFormat { ARGB32 = 5 }
    public class RenderTexture : Object { }
    public class Cubemap : Object
    {
        public Cubemap(int width, TextureFormat format, bool mipmap) { name = "cubemap " + width; }
    }
    public static class Graphics
    {
        public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { }
    }

    public class Camera : Behaviour
    {
        public DepthTextureMode depthTextureMode;
        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material(string name) { this.name = name; }
        public void SetColor(string prop, Color c) { colors[prop] = c; }
        public Color GetColor(string prop) { return colors.TryGetValue(prop, out Color c) ? c : new Color(0, 0, 0, 0); }
        public void SetFloat(string prop, float f) { floats[prop] = f; }
        public float GetFloat(string prop) { return floats.TryGetValue(prop, out float f) ? f : 0; }
    }

    public class Renderer : Behaviour
    {
        Material own;
        public Material material { get { return own ?? (own = new Material(gameObject.name)); } set { own = value; } }
        internal override void Copied() { own = null; }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public int sortingOrder;
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }
    public class AudioListener : Behaviour { }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float level = 1;
        public float volume { get { return level; } set { level = Mathf.Clamp(value, 0, 1); } }
        public float time;
        public bool loop;
        public int priority = 128;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = clip != null; }
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
        public void Play() { }
        public void Emit(int count) { }
    }
}
