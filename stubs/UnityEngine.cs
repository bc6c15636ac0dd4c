// A plain stand-in for the Unity engine: only what src/ calls; no rotation or rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    internal static Vector3 Map(Vector3 a, Vector3 b, Func<float, float, float> f) => new(f(a.x, b.x), f(a.y, b.y), f(a.z, b.z));
    public override string ToString() => $"({x}, {y}, {z})";
}
public record struct Vector3Int(int x, int y, int z) { public static Vector3Int zero => default; }
public record struct BoundsInt(Vector3Int size);
public record struct Bounds(Vector3 center, Vector3 size)
{
    public void Encapsulate(Bounds b)
    {
        Vector3 min = Vector3.Map(center - size * 0.5f, b.center - b.size * 0.5f, Math.Min);
        size = Vector3.Map(center + size * 0.5f, b.center + b.size * 0.5f, Math.Max) - min;
        center = min + size * 0.5f;
    }
    public override string ToString() => $"center {center} size {size}";
}
public record struct Matrix4x4(Vector3 translation)
{
    public static Matrix4x4 Translate(Vector3 v) => new(v);
    public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new(a.translation + b.translation);
    public Vector3 MultiplyPoint3x4(Vector3 p) => p + translation;
    public Vector3 MultiplyVector(Vector3 v) => v;
}
public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
    public static float Max(float a, float b) => Math.Max(a, b);
}
public record struct Color(float r, float g, float b, float a);
public static class Gizmos
{
    public static Color color;
    /// <summary>
    /// Prints the box instead of drawing it, unlike Unity.
    /// </summary>
    public static void DrawWireCube(Vector3 center, Vector3 size) => Console.WriteLine($"wire cube {new Bounds(center, size)}");
}
public enum FindObjectsSortMode { None }
public class Object
{
    internal static List<Component> live = new();
    /// <summary>
    /// Components are never removed from live, so this returns every one ever added, where Unity
    /// skips destroyed objects.
    /// </summary>
    public static T[] FindObjectsByType<T>(FindObjectsSortMode mode) => live.OfType<T>().ToArray();
}
public class GameObject : Object
{
    public Transform transform = new();
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        live.Add(c);
        c.SendMessage("OnEnable");
        return c;
    }
}
public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => live.Where(c => c.gameObject == gameObject).OfType<T>().FirstOrDefault();
    /// <summary>
    /// Calls only this component's method and silently skips a missing one; Unity calls every
    /// MonoBehaviour on the GameObject and logs an error when none receives it.
    /// </summary>
    public void SendMessage(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}
public class MonoBehaviour : Component;
public class Transform
{
    public Vector3 position;
    public Matrix4x4 localToWorldMatrix => new(position);
    public Matrix4x4 worldToLocalMatrix => new(Vector3.zero - position);
}
public class ExecuteAlways : Attribute;
public class SerializeField : Attribute;
#pragma warning disable CS9113
public class AddComponentMenu(string menuName, int order) : Attribute;
public class Tooltip(string text) : Attribute;
public class ContextMenu(string itemName) : Attribute;
