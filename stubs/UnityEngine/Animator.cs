// Stand-in for the Unity engine: the Animator. It keeps a state per layer and bools; clips given by the
// host (a state name, a length and timed keys, such as animation events) run their keys in time while their state plays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum AnimatorUpdateMode { Normal, UnscaledTime }

    public struct AnimatorStateInfo { public float length; }

    public class AnimationClip
    {
        internal string state;
        internal float length;
        internal int layer;
        internal List<(float time, Action<GameObject> act)> keys = new List<(float, Action<GameObject>)>();
        public AnimationClip(string state, float length, int layer = 0) { this.state = state; this.length = length; this.layer = layer; }
        public AnimationClip Key(float time, Action<GameObject> act) { keys.Add((time, act)); return this; }
        // An animation event: the message sent to the animated object.
        public AnimationClip Event(float time, string method) { return Key(time, g => g.SendMessage(method)); }
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
        public bool applyRootMotion = true;
        public AnimatorUpdateMode updateMode;
        public List<AnimationClip> clips = new List<AnimationClip>();
        public string defaultState;
        readonly Dictionary<int, (string state, float t, int next)> layers = new Dictionary<int, (string, float, int)>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        internal override void Copied()
        {
            layers.Clear();
            bools.Clear();
        }
        internal override void Enabled(bool value)
        {
            layers.Clear();
            if (value && defaultState != null) Play(defaultState);
        }

        public string State(int layer) { return layers.TryGetValue(layer, out var s) ? s.state : null; }
        public IEnumerable<KeyValuePair<string, bool>> Bools { get { return bools; } }
        public IEnumerable<string> States { get { return layers.OrderBy(l => l.Key).Select(l => l.Key + ":" + l.Value.state); } }

        public void Play(string state) { Play(state, 0); }
        public void Play(string state, int layer)
        {
            AnimationClip clip = Clip(state);
            if (clip != null) layer = clip.layer;
            // As in Unity, playing the state that already plays goes on from where it is.
            if (State(layer) != state) layers[layer] = (state, 0, 0);
        }
        public void PlayInFixedTime(string state) { Play(state); }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool b) && b; }

        AnimationClip Clip(string state) { return clips.FirstOrDefault(c => c.state == state); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            AnimationClip clip = Clip(State(layer));
            return new AnimatorStateInfo { length = clip == null ? 0 : clip.length };
        }

        internal void Advance()
        {
            if (!enabled) return;
            float dt = (updateMode == AnimatorUpdateMode.UnscaledTime ? 1 / 60f : Time.deltaTime) * speed;
            foreach (int layer in layers.Keys.ToArray())
            {
                var (state, t, next) = layers[layer];
                AnimationClip clip = Clip(state);
                if (clip == null) continue;
                t += dt;
                layers[layer] = (state, t, next);
                while (next < clip.keys.Count && clip.keys[next].time <= t && enabled && gameObject.activeInHierarchy)
                {
                    layers[layer] = (state, t, ++next);
                    clip.keys[next - 1].act(gameObject);
                    if (!layers.TryGetValue(layer, out var now) || now.state != state || now.next != next) break;
                }
            }
        }
    }
}
