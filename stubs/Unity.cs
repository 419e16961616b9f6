// Stand-in for the Unity engine, not Unity's code: only the members that the scripts in src/ and
// the start in example/ call. No scene, renderer, sound or browser is here; what they would show
// is said on the console. Time.Step plays the engine's frame clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        class Routine { public MonoBehaviour owner; public string name; public IEnumerator body; public float due; }
        static readonly List<Routine> routines = new List<Routine>();

        // Runs the named method at once up to its first yield, then at each due frame.
        public void StartCoroutine(string methodName)
        {
            var body = (IEnumerator)Call(methodName);
            var routine = new Routine { owner = this, name = methodName, body = body };
            routines.Add(routine);
            Resume(routine);
        }

        // Calls the script's method of that name with no arguments, private ones too, if it has one.
        internal object Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);

        public void StopCoroutine(string methodName) => routines.RemoveAll(r => r.owner == this && r.name == methodName);

        internal static void StopAll(GameObject owner) => routines.RemoveAll(r => r.owner.gameObject == owner);

        internal static void ResumeDue()
        {
            foreach (var routine in routines.Where(r => r.due <= Time.time).ToList())
                if (routines.Contains(routine)) Resume(routine);
        }

        static void Resume(Routine routine)
        {
            if (routine.body.MoveNext())
                routine.due = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            else
                routines.Remove(routine);
        }
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf { get; private set; } = true;
        // No parents here, so an object is active in the hierarchy when it is active itself.
        public bool activeInHierarchy => activeSelf;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // As in Unity, deactivating an object stops the coroutines of its scripts.
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) MonoBehaviour.StopAll(this);
        }

        public void SendMessage(string methodName)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                script.Call(methodName);
        }
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles { get; private set; }

        // Adds the angles, which is exact for turns about one axis, all that the scripts make.
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            eulerAngles = new Vector3(Wrap(eulerAngles.x + eulers.x), Wrap(eulerAngles.y + eulers.y), Wrap(eulerAngles.z + eulers.z));
        }

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public enum Space { World, Self }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }

        // Not in Unity's API: one frame of the engine's clock. It advances game time by a step and
        // resumes the coroutines that are due; the caller sends Update.
        public static void Step(float seconds)
        {
            deltaTime = seconds;
            time += seconds;
            MonoBehaviour.ResumeDue();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        public static void OpenURL(string url) => Console.WriteLine("Opening page: " + url);

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("Loading scene: " + name);
        }

        public static void LoadLevelAsync(string name) => LoadLevel(name);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();
        public static int GetInt(string key) => saved.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void DeleteAll() => saved.Clear();
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("Playing sound: " + clip.name);
    }

    public class Animator : Component
    {
        // No animation is played here.
        public void Play(string stateName) { }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}

// Heyzap_Calling imports this namespace and calls nothing in it.
namespace UnityEngine.Advertisements
{
    static class Advertisement { }
}
