// Stand-in for the Unity engine (not Unity's code): the components that the game's scripts use.
// Each keeps the state that the scripts set, for the host to read back; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Moves by its velocity each frame; forces change the velocity. No gravity.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
        public void AddForce(Vector2 force) { velocity += force / mass * Time.deltaTime; }
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D { }

    /// <summary>A contact that the host reports, as physics would.</summary>
    public class Collision2D
    {
        public readonly GameObject gameObject;
        public Collision2D(GameObject other) { gameObject = other; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetLayerWeight(int layer, float weight) { weights[layer] = weight; }
        public float GetLayerWeight(int layer) { float v; return weights.TryGetValue(layer, out v) ? v : 0f; }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool Play() { return isPlaying = true; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    /// <summary>An orthographic camera looking along z: the view spans orthographicSize above and
    /// below its position, and orthographicSize times aspect to each side.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            return new Vector3(0.5f + d.x / (2 * orthographicSize * aspect), 0.5f + d.y / (2 * orthographicSize), d.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            return transform.position + new Vector3((v.x - 0.5f) * 2 * orthographicSize * aspect, (v.y - 0.5f) * 2 * orthographicSize, v.z);
        }
    }
}
