// Stand-in of the Unity engine, not the engine: sound, animation, pictures, GUI and physics parts
// that the game's scripts call. Sound and pictures are recorded, not played or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A named blank placeholder for a clip, texture or skin.</summary>
    public class Asset : Object
    {
        public Asset(string name) { this.name = name; }
    }

    public class AudioClip : Asset { public AudioClip(string name) : base(name) { } }
    public class AnimationClip : Asset { public AnimationClip(string name) : base(name) { } }
    public class Texture : Asset { public Texture(string name) : base(name) { } }
    public class GUISkin : Asset { public GUISkin(string name) : base(name) { } }
    public class GUIStyle { }

    public class Material : Asset
    {
        public Texture mainTexture;
        public Material(string name) : base(name) { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying { get; private set; }
        /// <summary>The names of the clips played, in order.</summary>
        public List<string> played = new List<string>();

        public void Play()
        {
            isPlaying = true;
            played.Add(clip?.name);
        }

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip oneShot) => played.Add(oneShot?.name);

        internal override Component CopyFor(GameObject owner)
        {
            var c = (AudioSource)base.CopyFor(owner);
            c.played = new List<string>();
            return c;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        /// <summary>The names of the clips played or faded to, in order.</summary>
        public List<string> played = new List<string>();

        public bool Play() => Play(clip?.name);

        public bool Play(string animation)
        {
            played.Add(animation);
            return true;
        }

        public void CrossFade(string animation) => played.Add(animation);

        internal override Component CopyFor(GameObject owner)
        {
            var c = (Animation)base.CopyFor(owner);
            c.played = new List<string>();
            return c;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material("Default");

        internal override Component CopyFor(GameObject owner)
        {
            var c = (Renderer)base.CopyFor(owner);
            c.material = new Material(material.name) { mainTexture = material.mainTexture };
            return c;
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        /// <summary>Pixels, placed at the object's viewport position.</summary>
        public Rect pixelInset;

        public Rect screenRect => new Rect(transform.position.x * Screen.width + pixelInset.x,
            transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);

        public bool HitTest(Vector3 screenPosition) => screenRect.Contains(screenPosition);
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;

        /// <summary>True in the pass in which a click is released inside the rect; GUI rects count y
        /// from the top, the mouse from the bottom.</summary>
        public static bool Button(Rect position, Texture image) =>
            Input.GetMouseButtonUp(0)
            && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));

        public static void Box(Rect position, string text, GUIStyle style) { }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        public void AddForceAtPosition(Vector3 force, Vector3 position) => velocity += force / mass * Time.deltaTime;
    }

    /// <summary>A box around the object's position; a trigger reports overlaps instead of blocking.</summary>
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public struct WheelHit
    {
        public Vector3 point;
    }

    public class WheelCollider : Collider
    {
        public float motorTorque;
        public float brakeTorque;
        public float radius = 0.3f;
        public float suspensionDistance = 0.1f;

        /// <summary>The ground lies under every wheel, at half its suspension travel.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { point = transform.position - transform.up * (radius + suspensionDistance / 2) };
            return true;
        }
    }

    public static class Physics
    {
        internal static HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            var key = layer1 < layer2 ? (layer1, layer2) : (layer2, layer1);
            if (ignore) ignored.Add(key); else ignored.Remove(key);
        }
    }
}
