// Stand-in for the Unity engine's sprites, renderers, camera, animator, audio and particles (the engine is not rebuilt; see README).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
        // Host-facing: the engine makes sprites from art; here a sprite is just its name.
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        // Host-facing: a clip is just its name here.
        public AudioClip(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    // Camera.main: the first enabled camera on an active object tagged "MainCamera" or named "MainCamera" / "Main Camera".
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; } = true;
        float? aspectSet;
        public float aspect { get => aspectSet ?? (float)Screen.width / Screen.height; set => aspectSet = value; }

        public static Camera main
        {
            get
            {
                foreach (var c in EngineLoop.components.ToArray())
                    if (c is Camera cam && !cam.destroyed && cam.isActiveAndEnabled &&
                        (cam.tag == "MainCamera" || cam.name == "MainCamera" || cam.name == "Main Camera")) return cam;
                return null;
            }
        }

        // Orthographic: the screen spans 2*orthographicSize world units in height, centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2f * orthographicSize / Screen.height;
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            float unit = 2f * orthographicSize / Screen.height;
            var c = transform.position;
            return new Vector3((p.x - c.x) / unit + Screen.width / 2f, (p.y - c.y) / unit + Screen.height / 2f, p.z - c.z);
        }
    }

    // Keeps the state it was told to play and the parameters it was given.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public string CurrentState { get; private set; } = "";
        public void Play(string stateName) => CurrentState = stateName;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    // Keeps the last clip it played.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public AudioClip LastPlayed { get; private set; }

        public void Play() => PlayOneShot(clip);
        public void Stop() { }
        public void PlayOneShot(AudioClip c)
        {
            if (c != null) LastPlayed = c;
        }
    }

    // Plays on awake for its duration (settable by the host) on the game clock.
    public class ParticleSystem : Component
    {
        public float duration { get; set; } = 5f;
        double startedAt = double.NaN;
        public bool isPlaying => !double.IsNaN(startedAt) && Time.timeAsDouble < startedAt + duration;
        internal override void EngineAwake() => startedAt = Time.timeAsDouble;
    }
}
