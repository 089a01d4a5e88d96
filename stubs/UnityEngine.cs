// Stand-in for the Unity engine: the members the scripts call, and those the engine reaches them by.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
}

public struct Quaternion { public static Quaternion identity; }
public struct Bounds { public Vector3 size; }
public class SerializeField : Attribute { }
public class Transform { public Vector3 position; }
public class WaitForSecondsRealtime(float time) { public float waitTime = time; }
public static class Input { public static Vector3 mousePosition; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Random
{
    static System.Random random = new();
    public static float Range(float min, float max) => min + random.NextSingle() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public class Camera
{
    public static Camera main = new();
    /// <summary>
    /// Returns the position unchanged, unlike Unity's camera, which converts between world and
    /// screen space.
    /// </summary>
    public Vector3 WorldToScreenPoint(Vector3 position) => position;
    public Vector3 ScreenToWorldPoint(Vector3 position) => position;
}

public class Object
{
    /// <summary>
    /// Unlike Unity, the clone keeps the original's name without "(Clone)" and gets shallow copies
    /// of its components.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var clone = new GameObject(original.name) { tag = original.tag, transform = { position = position } };
        foreach (var component in original.components) clone.Attach((Component)component.MemberwiseClone());
        return clone;
    }
}

public class GameObject : Object
{
    public static List<GameObject> loaded = new();
    internal List<Component> components = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();

    public GameObject(string name) { this.name = name; loaded.Add(this); }
    /// <summary>
    /// Also finds inactive objects, unlike Unity's GameObject.Find, which returns only active ones.
    /// </summary>
    public static GameObject Find(string name) => loaded.Find(gameObject => gameObject.name == name);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
    public void SetActive(bool value) => activeSelf = value;

    internal Component Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        Call(component, "Awake");
        return component;
    }

    public void SendMessage(string methodName, object value = null) => components.ToList().ForEach(component => Call(component, methodName, value));

    static void Call(Component component, string methodName, object value = null) => component.GetType()
        .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : new[] { value });
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Collider2D : Component { }
public class BoxCollider2D : Collider2D { public Bounds bounds; }

public class MonoBehaviour : Component
{
    internal static List<IEnumerator> waiting = new();

    public void StartCoroutine(IEnumerator routine) => Resume(routine);
    static void Resume(IEnumerator routine) { if (routine.MoveNext()) waiting.Add(routine); }

    // The stand-in's clock: resumes each coroutine whose wait has run out.
    public static void Advance(float seconds)
    {
        // Casts every pending yield to WaitForSecondsRealtime, so other yields such as null, which
        // Unity accepts, throw here.
        foreach (var routine in waiting.ToList())
            if (waiting.Contains(routine) && (((WaitForSecondsRealtime)routine.Current).waitTime -= seconds) <= 0 && waiting.Remove(routine)) Resume(routine);
    }
}
