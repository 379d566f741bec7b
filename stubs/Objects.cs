// A plain stand-in for the engine's objects, not the engine: only the members the game's scripts
// call, plus what the host needs to build a level. See README.md.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

        /// <summary>
        /// Prints each component in full, where Unity's Vector3.ToString rounds them to a few
        /// decimals.
        /// </summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color black => new Color(0, 0, 0);
        public static Color white => new Color(1, 1, 1);
        public static Color grey => new Color(0.5f, 0.5f, 0.5f);

        public override string ToString() =>
            Equals(black) ? "black" : Equals(white) ? "white" : Equals(grey) ? "grey"
            : string.Format(CultureInfo.InvariantCulture, "rgba({0}, {1}, {2}, {3})", r, g, b, a);
    }

    public class GameObject
    {
        public string name;
        public bool active = true;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new object joins the loaded level, as the scene's objects do.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.Objects.Add(this);
        }

        public Transform transform { get; }
        public GUIText guiText => GetComponent<GUIText>();
        public Renderer renderer => GetComponent<Renderer>();
        public Camera camera => GetComponent<Camera>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        /// <summary>
        /// Only attaches the component; unlike Unity, which calls a new MonoBehaviour's Awake at
        /// once, nothing runs here, and Start waits for the next frame or level load.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public string name => gameObject.name;
        public Transform transform => gameObject.transform;
        public GUIText guiText => gameObject.guiText;
        public Renderer renderer => gameObject.renderer;
        public Camera camera => gameObject.camera;
        public AudioSource audio => gameObject.audio;
        public Rigidbody rigidbody => gameObject.rigidbody;
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Calls the named method after <paramref name="time"/> seconds, then every
        /// <paramref name="repeatRate"/> seconds, on scaled time.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Player.Invokes.Add(new Player.Invoke(this, methodName, Player.Clock + time, repeatRate));
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class GUIText : Component
    {
        public string text = "";
        public Material material = new Material();
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Camera : Component
    {
        public bool active = true;

        /// <summary>The first active camera of the loaded level.</summary>
        public static Camera main => Player.Active<Camera>().FirstOrDefault(c => c.active);

        /// <summary>An orthographic view: screen (x, y) is world (x, y), looking along +z.</summary>
        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Pause or Stop, whereas in Unity it turns false once a
        /// non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
        public void Stop() => isPlaying = false;
    }

    /// <summary>
    /// No gravity, mass or drag here: Physics.Step moves the body only by its velocity, whereas a
    /// Unity Rigidbody with default settings also falls under gravity.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        internal List<BoxCollider> touching = new List<BoxCollider>();
    }

    /// <summary>A box centred on its object's position.</summary>
    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Holds(float x, float y) =>
            System.Math.Abs(x - transform.position.x) <= size.x / 2 && System.Math.Abs(y - transform.position.y) <= size.y / 2;
    }

    public class Collision
    {
        public Collision(Transform transform) { this.transform = transform; }

        public Transform transform { get; }
    }
}
