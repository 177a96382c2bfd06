// Stand-in for Unity (UnityEngine): the built-in components the scripts use. They keep state; nothing
// is drawn, heard or simulated beyond what the scripts read back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
    }

    public class MeshRenderer : Renderer { }

    public class Rigidbody2D : Component
    {
        public bool simulated = true;
    }

    public class ParticleSystem : Component
    {
        /// <summary>
        /// Play does nothing in this stub. In Unity it starts emitting particles.
        /// </summary>
        public void Play() { }
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector3 a = transform.position + (Vector3)offset, b = other.transform.position + (Vector3)other.offset;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    // Keeps its clip and its playing state; a disabled source plays nothing, as in Unity. Every clip it
    // starts is noted in `played`.
    public class AudioSource : Behaviour
    {
        private AudioClip _clip;
        private bool _paused;
        public readonly List<AudioClip> played = new List<AudioClip>();

        public bool isPlaying { get; private set; }

        public AudioClip clip
        {
            get => _clip;
            set { if (_clip != value) isPlaying = false; _clip = value; }
        }

        public void Play()
        {
            if (!enabled || !gameObject.activeInHierarchy || _clip == null) return;
            isPlaying = true;
            _paused = false;
            played.Add(_clip);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            if (enabled && gameObject.activeInHierarchy && oneShot != null) played.Add(oneShot);
        }

        public void Stop() { isPlaying = false; _paused = false; }

        public void Pause() { if (isPlaying) { isPlaying = false; _paused = true; } }

        public void UnPause() { if (_paused) { isPlaying = true; _paused = false; } }

        internal override void OnEnabledChanged() { if (!enabled) Stop(); }
    }

    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public class AnimationClip : Object
    {
        public float length;
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
        public void AddEvent(AnimationEvent evt) => events.Add(evt);
    }

    // Bools and triggers. A clip that the scene attaches to a trigger (or to the start, with a null
    // trigger) plays when it is set; its events call methods on this object as its time passes.
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();
        private readonly HashSet<string> _triggers = new HashSet<string>();
        private readonly Dictionary<string, AnimationClip> _clips = new Dictionary<string, AnimationClip>();
        private AnimationClip _startClip, _playing;
        private float _time;
        private bool _begun;

        public void AddClip(string trigger, AnimationClip clip)
        {
            if (trigger == null) _startClip = clip;
            else _clips[trigger] = clip;
        }

        /// <summary>
        /// Any name is stored here and an unknown name reads as false without a message. Unity's
        /// Animator logs a warning when a parameter does not exist in its controller.
        /// </summary>
        public void SetBool(string name, bool value) => _bools[name] = value;
        public bool GetBool(string name) => _bools.TryGetValue(name, out bool value) && value;
        public void ResetTrigger(string name) => _triggers.Remove(name);

        public void SetTrigger(string name)
        {
            if (_clips.TryGetValue(name, out AnimationClip clip)) Play(clip);
            else _triggers.Add(name);
        }

        private void Play(AnimationClip clip)
        {
            _playing = clip;
            _time = -1e-6f;
        }

        internal void Step(float deltaTime)
        {
            if (!_begun)
            {
                _begun = true;
                if (_startClip != null) Play(_startClip);
            }
            if (_playing == null) return;
            AnimationClip clip = _playing;
            float from = _time;
            _time += deltaTime;
            foreach (AnimationEvent evt in clip.events.Where(e => e.time > from + 1e-4f && e.time <= _time + 1e-4f).ToList())
                if (_playing == clip && !destroyed) gameObject.SendMessage(evt.functionName);
            if (_playing == clip && _time >= clip.length) _playing = null;
        }
    }
}
