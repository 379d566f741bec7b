// A plain stand-in for the engine's player loop, not the engine: the host drives it with a level
// builder and input. See README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Player
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Invoke> Invokes = new List<Invoke>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static Action<string> build;
        internal static string Pending;
        internal static iPhoneKeyboard Keyboard;

        /// <summary>Scaled seconds since the start: it stands still while Time.timeScale is 0.</summary>
        internal static double Clock;

        internal class Invoke
        {
            readonly MonoBehaviour target;
            readonly string method;
            double due;
            readonly float rate;

            public Invoke(MonoBehaviour target, string method, double due, float rate)
            {
                this.target = target; this.method = method; this.due = due; this.rate = rate;
            }

            public void CallIfDue()
            {
                if (due > Clock)
                    return;
                due += rate;
                Call(target, method);
            }
        }

        /// <summary>The objects of the loaded level.</summary>
        public static IEnumerable<GameObject> Scene => Objects;

        /// <summary>Starts the game afresh at its first level; <paramref name="buildLevel"/> builds a
        /// level's objects by its name.</summary>
        public static void Begin(string firstLevel, Action<string> buildLevel)
        {
            build = buildLevel;
            Time.timeScale = 1;
            Clock = 0;
            Input.acceleration = default;
            Load(firstLevel);
        }

        /// <summary>One frame of 0.02 s.</summary>
        public static void Frame()
        {
            StartNew();
            if (Time.timeScale > 0)
            {
                Clock += FrameTime * Time.timeScale;
                SendAll("FixedUpdate");
                Physics.Step();
            }
            foreach (var invoke in Invokes.ToList())
                invoke.CallIfDue();
            SendAll("Update");
            Input.Tapped = Input.BackPressed = false;
            if (Pending != null)
                Load(Pending);
        }

        /// <summary>A tap at screen point (x, y), held for one frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.Tapped = true;
            Frame();
        }

        /// <summary>The Android back key, down for one frame.</summary>
        public static void Back()
        {
            Input.BackPressed = true;
            Frame();
        }

        public static void Tilt(float x, float y) => Input.acceleration = new Vector3(x, y, 0);

        /// <summary>Replaces the open keyboard's text for one frame; false when none is open.</summary>
        public static bool Type(string text)
        {
            if (Keyboard == null)
                return false;
            Keyboard.text = text;
            Frame();
            return true;
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
                Frame();
        }

        static void Load(string level)
        {
            Objects.Clear();
            Invokes.Clear();
            started.Clear();
            Keyboard = null;
            Pending = null;
            Application.loadedLevelName = level;
            Console.WriteLine("level " + level);
            build(level);
            StartNew();
        }

        internal static IEnumerable<T> Active<T>() where T : Component =>
            Objects.Where(o => o.active).SelectMany(o => o.components.OfType<T>());

        static void StartNew()
        {
            foreach (var behaviour in Active<MonoBehaviour>().ToList())
                if (started.Add(behaviour))
                    Call(behaviour, "Start");
        }

        static void SendAll(string message)
        {
            foreach (var behaviour in Active<MonoBehaviour>().ToList())
                Call(behaviour, message);
        }

        /// <summary>Sends a message to the behaviours of one object, as the engine does by name.</summary>
        internal static void Send(GameObject target, string message, params object[] args)
        {
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, message, args);
        }

        static void Call(MonoBehaviour target, string message, params object[] args)
        {
            var method = target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                method?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
