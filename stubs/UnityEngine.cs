// A stand-in for the Unity engine: what Bricker and its host use, done plainly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new();
    internal static List<(double at, Action run)> pending = new();
    static double now;

    public static void Later(float delay, Action run) => pending.Add((now + delay, run));

    public static void Frame(float length)
    {
        var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
        foreach (var script in scripts.Where(s => !s.started))
        {
            script.started = true;
            script.Call("Start");
        }
        foreach (var script in scripts)
            script.Call("Update");
        now += length * Time.timeScale;
        foreach (var p in pending.ToArray())
            if (p.at <= now && pending.Remove(p))
                p.run();
    }
}

public class Object
{
    public string name;

    public static void Destroy(GameObject obj, float t = 0) => Engine.Later(t, () => Engine.objects.Remove(obj));

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Reference fields of the copied components stay shared with the original, and rotation is
        // dropped; Unity's copy is deep and takes the rotation.
        var copy = new GameObject(original.name + "(Clone)", original.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
        copy.transform.position = position;
        return copy;
    }

    public static T FindObjectOfType<T>() => Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new Transform();
    public Component[] components;

    public GameObject(string name, params Component[] components)
    {
        this.name = name;
        this.components = components;
        foreach (var c in components)
            c.gameObject = this;
        Engine.objects.Add(this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value)
    {
        foreach (var c in components)
            c.Call(methodName, value);
    }

    public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
    internal bool started;

    public void Invoke(string methodName, float time) => Engine.Later(time, () => Call(methodName));
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y)
    {
        this.x = x;
        this.y = y;
    }

    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
}

public struct Vector3
{
    /// <summary>
    /// There is no z field, unlike Unity's Vector3.
    /// </summary>
    public float x, y;

    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3 { x = a.x - b.x, y = a.y - b.y };
}

public struct Quaternion
{
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => PlayClipAtPoint(clip, transform.position);

    /// <summary>
    /// This prints the clip's name instead of playing it.
    /// </summary>
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
}

public class AudioClip : Object
{
}

public class Sprite : Object
{
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
}

public class Camera : Component
{
    /// <summary>
    /// This returns the first Camera found; Unity's returns the camera tagged MainCamera.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera>();
}

public class Collision2D
{
}

public class Collider2D : Component
{
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool leftButtonDown;

    public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
}

public static class Screen
{
    /// <summary>
    /// The width is fixed at 800; in Unity it is the window's width.
    /// </summary>
    public static int width = 800;
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
}

public static class Random
{
    static System.Random random = new System.Random();

    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Time
{
    public static float timeScale = 1;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    /// <summary>
    /// This ends the process at once; Unity ignores Quit in the editor.
    /// </summary>
    public static void Quit() => Environment.Exit(0);
}

public class SerializeField : Attribute
{
}

public class RangeAttribute : Attribute
{
    public RangeAttribute(float min, float max)
    {
    }
}
