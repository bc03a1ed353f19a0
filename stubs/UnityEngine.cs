// A plain stand-in for the Unity engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// Only GameObjects and everything parented under them are removed; passing a component removes
    /// nothing, unlike Unity, which destroys that component.
    /// </summary>
    public static void Destroy(Object obj, float t) => Engine.StartCoroutine(Remove(obj, t));

    static IEnumerator Remove(Object obj, float t)
    {
        yield return new WaitForSeconds(t);
        Engine.Scene.RemoveAll(g => Under(g.transform, obj));
    }

    static bool Under(Transform t, Object obj) => t != null && (t.gameObject == obj || Under(t.parent, obj));
}

public class GameObject : Object
{
    List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.Scene.Add(this);
    }

    /// <summary>
    /// Only the flag changes, and inactive objects still get Update, unlike Unity, which stops
    /// calling Update on them.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        Call(c, "Awake", null);
        return c;
    }

    /// <summary>
    /// A method that no component has is skipped silently, unlike Unity, which logs an error by
    /// default.
    /// </summary>
    public void SendMessage(string method, object value = null) => components.ToList().ForEach(c => Call(c, method, value));

    static void Call(Component c, string method, object value)
    {
        var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(c, m.GetParameters().Length == 0 ? null : [value]);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public new string name => gameObject.name;
    public string tag => gameObject.tag;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 position, eulerAngles;
    public Transform root => parent?.root ?? this;
    public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public class MonoBehaviour : Component
{
    public static void print(object message) => System.Console.WriteLine(message);
    public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
}

public enum ForceMode { Acceleration }

public class Rigidbody : Component
{
    public Vector3 force, torque;
    /// <summary>
    /// Force only accumulates here, and the mode is ignored, unlike Unity, which applies it in the
    /// physics step.
    /// </summary>
    public void AddForce(Vector3 f, ForceMode mode) => force += f;
    public void AddTorque(Vector3 t, ForceMode mode) => torque += t;
}

public class Collider : Component { }

public class Camera : Component { public static Camera main; }

public class AudioClip : Object { public float length; }

public class AudioSource : Component
{
    public AudioClip clip;
    public bool mute;
    public void Play() => MonoBehaviour.print("Playing " + clip.name + (mute ? " (muted)" : ""));
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => MonoBehaviour.print("Playing " + clip.name);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Time { public static float time, deltaTime = 1 / 60f; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public class WaitForSeconds(float seconds) { public float until = Time.time + seconds; }

// The host's part, not Unity API.
public static class Engine
{
    public static List<GameObject> Scene = new();
    static HashSet<GameObject> started = new();
    static List<IEnumerator> waiting = new();

    public static void StartCoroutine(IEnumerator r) { if (r.MoveNext()) waiting.Add(r); }

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Scene.Where(started.Add).ToList().ForEach(g => g.SendMessage("Start"));
            Time.time += Time.deltaTime;
            Scene.ToList().ForEach(g => g.SendMessage("Update"));
            foreach (var r in waiting.ToList()) if (((WaitForSeconds)r.Current).until <= Time.time && waiting.Remove(r)) StartCoroutine(r);
        }
    }
}
