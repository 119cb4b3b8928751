// Stand-in for Unity's engine API (UnityEngine): the host's player loop, time, input, screen, camera,
// scene loading and saved preferences. Host is not Unity's: it is the one call through which the start
// and the tests run frames, set the pointer and read the loaded scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        const float FixedStep = 0.02f;
        static float time, fixedTime;
        static readonly List<(float at, Action action)> pending = new List<(float, Action)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

        // The scene that Application.LoadLevel last loaded.
        public static string Scene { get { return SceneManager.loaded; } }

        // Clears every object, key, timer and input: a fresh run.
        public static void Reset()
        {
            foreach (var go in GameObject.all.ToList()) go.DestroyNow();
            PlayerPrefs.keys.Clear();
            pending.Clear();
            routines.Clear();
            time = fixedTime = 0;
            Time.deltaTime = 0;
            SceneManager.loaded = "";
            Input.Set(Vector3.zero, false);
            Monetization.Monetization.initialized = false;
        }

        // Moves the pointer and presses or releases its button.
        public static void Pointer(Vector3 position, bool pressed) { Input.Set(position, pressed); }

        // Runs frames of the given length until the given seconds of game time have passed.
        public static void Run(float seconds, float frame = FixedStep)
        {
            for (float t = 0; t < seconds - 1e-4f; t += frame) Frame(frame);
        }

        public static void Frame(float frame)
        {
            List<MonoBehaviour> behaviours = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours)
                if (!b.started && b.Running)
                {
                    b.started = true;
                    if (b.Call("Start") is IEnumerator routine) Resume(b, routine);
                }
            fixedTime += frame;
            while (fixedTime >= FixedStep - 1e-5f)
            {
                fixedTime -= FixedStep;
                Time.deltaTime = FixedStep;
                foreach (var b in behaviours) if (b.started && b.Running) b.Call("FixedUpdate");
                // Here bodies move by velocity alone: constraints and gravity are ignored and
                // nothing collides, unlike Unity's 2D physics.
                foreach (var body in GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody2D>()).ToList())
                    body.transform.position = body.transform.position + (Vector3)body.velocity * FixedStep;
            }
            Time.deltaTime = frame;
            foreach (var b in behaviours) if (b.started && b.Running) b.Call("Update");
            time += frame;
            foreach (var r in routines.Where(r => r.resumeAt <= time + 1e-4f).ToList())
            {
                routines.Remove(r);
                // Only destruction ends a routine here, while Unity also stops a behaviour's
                // coroutines when its object is deactivated.
                if (!r.owner.destroyed && !r.owner.gameObject.destroyed) Resume(r.owner, r.routine);
            }
            foreach (var p in pending.Where(p => p.at <= time + 1e-4f).ToList())
            {
                pending.Remove(p);
                p.action();
            }
            Input.EndFrame();
        }

        internal static void Later(float seconds, Action action) { pending.Add((time + seconds, action)); }

        static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            routines.Add((owner, routine, time + wait));
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Input
    {
        static bool pressed, pressedThisFrame;
        public static Vector3 mousePosition { get; private set; }

        internal static void Set(Vector3 position, bool down)
        {
            mousePosition = position;
            pressedThisFrame = down && !pressed;
            pressed = down;
        }

        internal static void EndFrame() { pressedThisFrame = false; }

        /// <summary>
        /// Only button 0 is tracked, so other buttons always read false here, unlike Unity.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && pressed; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && pressedThisFrame; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 here, where Unity reports the actual screen or window size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    // An orthographic camera of size 5: half the screen's height is 5 world units.
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 5f / (Screen.height / 2f);
            Vector3 camera = transform.position;
            return new Vector3(camera.x + (position.x - Screen.width / 2f) * unit, camera.y + (position.y - Screen.height / 2f) * unit, camera.z + position.z);
        }
    }

    public static class Application
    {
        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(string name) { SceneManager.LoadScene(name); }

        /// <summary>
        /// Writes the URL to the console here, where Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
    }

    // Saved in memory for the run.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> keys = new Dictionary<string, object>();

        public static int GetInt(string key) { return keys.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return keys.TryGetValue(key, out object v) && v is float f ? f : 0f; }
        public static string GetString(string key) { return keys.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { keys[key] = value; }
        public static void SetFloat(string key, float value) { keys[key] = value; }
        public static void SetString(string key, string value) { keys[key] = value; }
    }
}

namespace UnityEngine.SceneManagement
{
    // Scenes are not in the repo: loading one records its name and clears the scene's objects.
    public static class SceneManager
    {
        internal static string loaded = "";

        public static void LoadScene(string name)
        {
            loaded = name;
            // The new scene takes effect at once here, while Unity completes LoadScene in the next
            // frame.
            foreach (var go in GameObject.all.Where(g => g.transform.parent == null && !g.persistent).ToList()) go.DestroyNow();
        }
    }
}
