// Stand-in for the Unity engine (not Unity itself): sound and pictures. There is no sound device and no
// renderer: Play leaves a trace on the host's console, textures and sprites are blank placeholders.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }

        public void Play() => Host.Output("(som) " + gameObject.name);

        /// <summary>
        /// Plays the clip from a new object "One shot audio" of its own, which outlives the caller; with no
        /// sound device, the clip has no length and the object stays until the scene goes.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            AudioSource fonte = new GameObject("One shot audio").AddComponent<AudioSource>();
            fonte.transform.position = position;
            fonte.clip = clip;
            fonte.Play();
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;

        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 offset) ? offset : default;
    }

    public class Renderer : Component
    {
        Material material_;

        public Material material => material_ ??= new Material();
    }

    /// <summary>A blank placeholder picture with a name.</summary>
    public class Sprite : Object { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }
}
