// Stands in for the engine's scene components: Camera, Renderer, Material, Animator, Animation, ParticleSystem, colliders, textures and audio clips. Nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An orthographic camera of 1920x1080 pixels: the viewport is the camera's local x/y span of
    /// orthographicSize*2 in height (and aspect times that in width) centred on the camera, z is the
    /// local depth. Screen = viewport times pixel size. Camera.main is the first live Camera.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public int cullingMask = -1;
        public int pixelWidth { get { return 1920; } }
        public int pixelHeight { get { return 1080; } }
        public float aspect { get { return (float)pixelWidth / pixelHeight; } }
        public static Camera main { get { return FindObjectOfType<Camera>(); } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var l = transform.InverseTransformPoint(position);
            return new Vector3(l.x / (2f * orthographicSize * aspect) + 0.5f, l.y / (2f * orthographicSize) + 0.5f, l.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return transform.TransformPoint(new Vector3((position.x - 0.5f) * 2f * orthographicSize * aspect, (position.y - 0.5f) * 2f * orthographicSize, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
        }

        /// <summary>From the screen point on the camera's plane along the camera's forward.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), transform.forward);
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { Color c; return colors.TryGetValue(name, out c) ? c : Color.white; }
    }

    /// <summary>material gives this renderer its own Material, made on first use.</summary>
    public class Renderer : Component
    {
        Material mat;
        public bool enabled = true;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }

    /// <summary>Keeps the triggers set and not yet consumed by an animation (nothing consumes them here).</summary>
    public class Animator : Behaviour
    {
        public readonly HashSet<string> triggers = new HashSet<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class AnimationClip : Object
    {
        public float frameRate = 60f;
        public float length;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
    }

    public class ParticleSystem : Component { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class AudioClip : Object { }
}
