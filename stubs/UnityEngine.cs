// Stand-in for the Unity engine, not rebuilt here: only what ShootScript and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

// Turns about z only, kept in degrees.
public struct Quaternion
{
    float z;
    public static Quaternion identity => default;
    /// <summary>
    /// Euler keeps only z and ignores x and y, unlike Unity, which turns about all three axes.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { z = z };
    public Vector3 eulerAngles => new Vector3(0, 0, (z % 360 + 360) % 360);
}

public static class Mathf
{
    public const float PI = MathF.PI, Rad2Deg = 180 / PI;
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
    public static int RoundToInt(float f) => (int)MathF.Round(f);
}

public enum CursorLockMode { None, Confined }

public static class Cursor
{
    public static CursorLockMode lockState { get; set; }
    public static bool visible { get; set; }
}

// Set by the host each frame.
public static class Input
{
    public static Vector3 mousePosition { get; set; }
    public static bool leftButtonUp;
    public static bool GetMouseButtonUp(int button) => button == 0 && leftButtonUp;
}

public class Object
{
    public string name { get; set; }

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        var copy = new GameObject(original.name + "(Clone)");
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        // Components are shallow copies made by MemberwiseClone, and only a GameObject original
        // works, unlike Unity, which also copies child objects and accepts any Object.
        foreach (var component in (original as GameObject).components)
            copy.Add((Component)component.MemberwiseClone());
        return copy as T;
    }
}

public class GameObject : Object
{
    static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    public Transform transform { get; }

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
        transform = new Transform { gameObject = this };
    }

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T AddComponent<T>() where T : Component, new() => Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Several matches give the newest one here, while Unity does not promise which match Find
    /// returns.
    /// </summary>
    public static GameObject Find(string name) => all.FindLast(g => g.name == name);

    public void SendMessage(string methodName)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position { get; set; }
    public Quaternion rotation { get; set; }
    public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
    public Vector3 right => new Vector3(MathF.Cos(eulerAngles.z / Mathf.Rad2Deg), MathF.Sin(eulerAngles.z / Mathf.Rad2Deg), 0);
}

// One pixel a world unit, from the camera's position.
public class Camera : Component
{
    public static Camera main { get; set; }
    public Vector3 WorldToScreenPoint(Vector3 position) => position - gameObject.transform.position;
    public Vector3 ScreenToWorldPoint(Vector3 position) => position + gameObject.transform.position;
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
}

public enum ForceMode2D { Impulse }

// Unit mass: an impulse adds to the velocity.
public class Rigidbody2D : Component
{
    public Vector3 velocity { get; set; }
    public void AddForce(Vector3 force, ForceMode2D mode) => velocity += force;
}
