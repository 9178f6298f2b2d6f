// A plain stand-in for the Unity engine's assets and built-in components, not the engine: only what
// the scripts call. Art and sound are names; a played sound prints one line.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class GUIStyle
    {
        public string name { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
    }

    /// <summary>Moved by the host each frame by velocity times deltaTime, with no gravity.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("sound " + clip.name);
        }
    }
}
