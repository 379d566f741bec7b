// A plain stand-in for the engine's services, not the engine: only the members the game's scripts
// call, doing their plain work here. See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { Android }

    public enum KeyCode { Escape }

    public enum iPhoneKeyboardType { Default }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Transform transform;
    }

    public static class Physics
    {
        /// <summary>Hits the nearest active box whose x-y extent holds the ray; the ray runs along +z.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var box = Player.Active<BoxCollider>().Where(b => b.Holds(ray.origin.x, ray.origin.y))
                .OrderBy(b => b.transform.position.z - b.size.z / 2).FirstOrDefault();
            if (box == null)
                return false;
            hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, box.transform.position.z - box.size.z / 2);
            hitInfo.transform = box.transform;
            return true;
        }

        /// <summary>Moves every rigidbody by its velocity. A body that would sink through the top of a
        /// box it is over rests on it; the first step of touching a box sends OnCollisionEnter.</summary>
        internal static void Step()
        {
            var boxes = Player.Active<BoxCollider>().ToList();
            foreach (var body in Player.Active<Rigidbody>().ToList())
            {
                Vector3 from = body.transform.position, to = from + body.velocity * Player.FrameTime;
                var touching = new List<BoxCollider>();
                foreach (var box in boxes)
                {
                    Vector3 centre = box.transform.position;
                    float top = centre.y + box.size.y / 2;
                    if (Math.Abs(to.x - centre.x) <= box.size.x / 2 && Math.Abs(to.z - centre.z) <= box.size.z / 2 && from.y >= top && to.y < top)
                    {
                        to.y = top;
                        touching.Add(box);
                    }
                }
                body.transform.position = to;
                foreach (var box in touching.Except(body.touching))
                    Player.Send(body.gameObject, "OnCollisionEnter", new Collision(box.transform));
                body.touching = touching;
            }
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>Takes effect at the end of the frame; the last call wins.</summary>
        public static void LoadLevel(string name) => Player.Pending = name;

        /// <summary>No browser or store here: the address is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }

    public static class Input
    {
        internal static bool Tapped, BackPressed;

        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && Tapped;
        public static bool GetMouseButton(int button) => button == 0 && Tapped;
        public static bool GetKey(KeyCode key) => key == KeyCode.Escape && BackPressed;
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
    }

    public static class Screen
    {
        public static float sleepTimeout { get; set; }
    }

    public static class Mathf
    {
        /// <summary>Rounds halves to even.</summary>
        public static float Round(float f) => MathF.Round(f);
        public static float Abs(float f) => Math.Abs(f);
    }

    /// <summary>Kept in a plain file, one "key, kind, value" line each, rewritten at every set.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        /// <summary>Reads the saved values from <paramref name="path"/>, where the sets go from now on.</summary>
        public static void Load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path))
                return;
            foreach (var line in File.ReadAllLines(path))
            {
                var part = line.Split('\t', 3);
                if (part.Length == 3)
                    values[part[0]] = part[1] == "int" ? int.Parse(part[2], CultureInfo.InvariantCulture)
                        : part[1] == "float" ? float.Parse(part[2], CultureInfo.InvariantCulture) : (object)part[2];
            }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        static void Set(string key, object value)
        {
            values[key] = value;
            if (file != null)
                File.WriteAllLines(file, values.Select(kv =>
                    kv.Key + "\t" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
        }
    }

    public class iPhoneKeyboard
    {
        public string text { get; set; }

        /// <summary>Opens the on-screen keyboard with <paramref name="text"/>; the host's typing replaces it.</summary>
        public static iPhoneKeyboard Open(string text, iPhoneKeyboardType keyboardType) =>
            Player.Keyboard = new iPhoneKeyboard { text = text };
    }
}
