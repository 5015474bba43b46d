// Stand-in for the game engine, not the engine itself. Player plays the part of the engine's player
// (frames, the scene build list, a fresh start) for a host: the example and the tests; nothing in
// src/ calls it. The static classes below are the engine's time, log, input, screen and cursor as
// src/ uses them, with a few host-side members, marked as such. See README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Player
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frameCount;
        private static GameObject hovered, pressedOn;

        // The build list: each scene's name and the code that makes its objects.
        public static readonly List<(string name, Action make)> scenes = new List<(string name, Action make)>();

        // A fresh player: no objects, no scenes, no input, time 0; PlayerPrefs are read again.
        public static void Reset()
        {
            foreach (var gameObject in objects)
            {
                gameObject.destroyed = true;
                gameObject.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            coroutines.Clear();
            scenes.Clear();
            frameCount = 0;
            Time.time = Time.deltaTime = 0f;
            hovered = pressedOn = null;
            Input.Reset();
            SceneManager.Reset();
            PlayerPrefs.Unload();
            Application.Reset();
            Screen.width = 800;
            Screen.height = 600;
            Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
            GUI.DrawTexture(default, null);
        }

        public static void RunFrame(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.TakeEdges();
            foreach (var component in Running().Where(c => !c.started))
            {
                component.started = true;
                component.Send("Start");
            }
            MouseMessages();
            SendAll("Update");
            foreach (var coroutine in coroutines.ToArray())
            {
                if (!coroutine.done && coroutine.owner != null && coroutine.frame < frameCount && Time.time >= coroutine.resumeAt)
                {
                    coroutine.Step();
                }
            }
            coroutines.RemoveAll(c => c.done || c.owner == null);
            SendAll("OnGUI");
            foreach (var gameObject in objects.Where(o => o.destroyAt <= Time.time).ToArray())
            {
                DestroyNow(gameObject);
            }
            SceneManager.LoadPending();
        }

        internal static IEnumerable<T> Find<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>());

        // Components on active objects that are not being destroyed, awake and enabled, each checked
        // when its turn comes.
        private static IEnumerable<Component> Running() =>
            objects.ToArray().SelectMany(o => o.components.ToArray())
                .Where(c => c.awoken && c.Enabled && c.gameObject.activeSelf && c.gameObject.destroyAt > Time.time);

        private static void SendAll(string message)
        {
            foreach (var component in Running().Where(c => c.started))
            {
                component.Send(message);
            }
        }

        // The topmost collider under the mouse gets enter and exit; a press sends down to it, and the
        // release sends up to the object that got the down.
        private static void MouseMessages()
        {
            var camera = Camera.main;
            var over = camera == null ? null : Physics2D.OverlapPoint(camera.ScreenToWorldPoint(Input.mousePosition))?.gameObject;
            if (over != hovered)
            {
                SendTo(hovered, "OnMouseExit");
                hovered = over;
                SendTo(over, "OnMouseEnter");
            }
            if (Input.GetMouseButtonDown(0) && over != null)
            {
                pressedOn = over;
                SendTo(over, "OnMouseDown");
            }
            if (Input.GetMouseButtonUp(0))
            {
                SendTo(pressedOn, "OnMouseUp");
                pressedOn = null;
            }
        }

        private static void SendTo(GameObject gameObject, string message)
        {
            if (gameObject != null && gameObject.activeSelf)
            {
                foreach (var component in gameObject.components.ToArray().Where(c => c.awoken && c.Enabled))
                {
                    component.Send(message);
                }
            }
        }

        // Messages are found by name, whatever their access.
        internal static void Send(Component component, string message)
        {
            var method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static void DestroyNow(GameObject gameObject)
        {
            foreach (var component in gameObject.components.ToArray())
            {
                if (component.awoken && component.Enabled && gameObject.activeSelf)
                {
                    component.Send("OnDisable");
                }
                if (component.awoken)
                {
                    component.Send("OnDestroy");
                }
                component.destroyed = true;
            }
            gameObject.destroyed = true;
            objects.Remove(gameObject);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Application
    {
        // Host side: raised by Quit, since the stand-in has no process to end.
        public static event Action quitting;

        public static void Quit()
        {
            PlayerPrefs.Save();
            quitting?.Invoke();
        }

        internal static void Reset() => quitting = null;
    }

    public enum KeyCode
    {
        R,
        Space,
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow,
    }

    public static class Input
    {
        // Keys are KeyCodes and mouse buttons ints. A press or release counts in the next frame.
        private static readonly HashSet<object> held = new HashSet<object>(), pressed = new HashSet<object>(),
            released = new HashSet<object>(), down = new HashSet<object>(), up = new HashSet<object>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        // Set by the host: the mouse in screen pixels, from the bottom left.
        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButtonDown(int button) => down.Contains(button);
        internal static bool GetMouseButtonUp(int button) => up.Contains(button);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static bool GetKey(string name) => GetKey(name switch
        {
            "left" => KeyCode.LeftArrow,
            "right" => KeyCode.RightArrow,
            "up" => KeyCode.UpArrow,
            "down" => KeyCode.DownArrow,
            _ => throw new ArgumentException("Unknown key name: " + name),
        });

        // There is no input manager: an axis is what the host set.
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0f;

        // Host side: the input devices.
        public static void PressMouseButton(int button) => Press(button);
        public static void ReleaseMouseButton(int button) => Release(button);
        public static void PressKey(KeyCode key) => Press(key);
        public static void ReleaseKey(KeyCode key) => Release(key);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        private static void Press(object key)
        {
            if (held.Add(key))
            {
                pressed.Add(key);
            }
        }

        private static void Release(object key)
        {
            if (held.Remove(key))
            {
                released.Add(key);
            }
        }

        internal static void TakeEdges()
        {
            down.Clear();
            down.UnionWith(pressed);
            up.Clear();
            up.UnionWith(released);
            pressed.Clear();
            released.Clear();
        }

        internal static void Reset()
        {
            foreach (var keys in new[] { held, pressed, released, down, up })
            {
                keys.Clear();
            }
            axes.Clear();
            mousePosition = Vector3.zero;
        }
    }

    // The player's window in pixels; a host may change it.
    public static class Screen
    {
        public static int width { get; set; } = 800;
        public static int height { get; set; } = 600;
    }

    public enum CursorMode
    {
        Auto,
    }

    public static class Cursor
    {
        // Host side: the cursor last set, which the engine would show.
        public static Texture2D texture { get; private set; }
        public static Vector2 hotspot { get; private set; }

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            Cursor.texture = texture;
            Cursor.hotspot = hotspot;
        }
    }

    public static class GUI
    {
        // Host side: what was drawn last, which the engine would show.
        public static Texture lastTexture { get; private set; }
        public static Rect lastRect { get; private set; }

        public static void DrawTexture(Rect position, Texture image)
        {
            lastRect = position;
            lastTexture = image;
        }
    }
}
