// Stand-in for the game engine: only the members that the game and its start call; no rendering, no physics.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    /// <summary>Anything the engine keeps; scene holds the objects of the loaded level, prefabs stay out of it.</summary>
    public class Object
    {
        public string name;
        public static readonly List<GameObject> scene = new List<GameObject>();

        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject { name = original.name + "(Clone)", tag = original.tag };
            scene.Add(copy);
            return copy;
        }

        public static void Destroy(Object obj) => scene.Remove(obj as GameObject);

        public static T[] FindObjectsOfType<T>() => scene.OfType<T>().Concat(scene.SelectMany(o => o.components).OfType<T>()).ToArray();
    }

    /// <summary>An object of the scene, holding its components.</summary>
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponent<T>();

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    /// <summary>A part of a game object.</summary>
    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    /// <summary>A component that can be turned off.</summary>
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>The base of the game's scripts.</summary>
    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>An object's turn.</summary>
    public class Transform
    {
        public Quaternion rotation = Quaternion.identity;
    }

    /// <summary>What a collision hands to OnCollisionEnter.</summary>
    public class Collision
    {
        public GameObject gameObject;
    }

    /// <summary>A rotation.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        public static readonly Quaternion identity = new Quaternion { w = 1 };
        const float rad = System.MathF.PI / 180;

        static Quaternion From(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };

        public static Quaternion Euler(float x, float y, float z) => From(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => From(N.Quaternion.Slerp(new N.Quaternion(a.x, a.y, a.z, a.w), new N.Quaternion(b.x, b.y, b.z, b.w), t));
    }

    /// <summary>A point.</summary>
    public struct Vector3
    {
        public float x;
    }

    /// <summary>A colour.</summary>
    public struct Color
    {
        public float r, g, b, a;
    }

    /// <summary>Maths on angles in degrees.</summary>
    public static class Mathf
    {
        public static float LerpAngle(float a, float b, float t)
        {
            var delta = ((b - a) % 360 + 360) % 360;
            return a + (delta > 180 ? delta - 360 : delta) * System.Math.Clamp(t, 0, 1);
        }
    }

    /// <summary>The length of the current frame.</summary>
    public static class Time
    {
        public static float deltaTime;
    }

    /// <summary>The tap of this frame, as the start sets it.</summary>
    public static class Input
    {
        public static bool mouseDown;
        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button) => mouseDown && button == 0;
    }

    /// <summary>The screen's size in pixels.</summary>
    public static class Screen
    {
        public static int width = 1080;
    }

    /// <summary>The frame rate and the loaded level, named by its build index.</summary>
    public static class Application
    {
        public static int targetFrameRate;
        public static string loadedLevelName;

        public static void LoadLevel(int index) => loadedLevelName = index.ToString();
    }

    /// <summary>Stored numbers, kept in a file in the working folder between runs.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";

        static Dictionary<string, int> Load() => File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

        public static int GetInt(string key) => Load().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            var values = Load();
            values[key] = value;
            File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>Random numbers.</summary>
    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>Messages to standard output.</summary>
    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    /// <summary>A sound.</summary>
    public class AudioClip : Object
    {
    }

    /// <summary>Plays a clip; printing its name stands in for the speaker.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() => System.Console.WriteLine("sound: " + clip.name);
    }
}

namespace UnityEngine.UI
{
    /// <summary>A text on the screen.</summary>
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }
}
