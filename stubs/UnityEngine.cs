// A stand-in for the Unity engine; Camera stands in for the renderer.
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class VectorExtensions
{
    extension(Vector3 v)
    {
        public float x => v.X;
        public float y => v.Y;
        public float magnitude => v.Length();
        public static Vector3 ClampMagnitude(Vector3 vector, float max) => vector.Length() > max ? vector * (max / vector.Length()) : vector;
    }
}

public class Component
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
    public static void Destroy(GameObject obj) => Engine.loop.RemoveAll(c => c.gameObject == obj);
}

public class ParticleSystem : Component
{
    public int particleCount;
    public void Emit(int count) => particleCount += count;
}

public class GameObject
{
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = [];
    public GameObject() => transform = new() { gameObject = this };
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Engine.loop.Add(component);
        Engine.Call(component, "Awake");
        return component;
    }
}

public class Transform
{
    public GameObject gameObject;
    public Vector3 localScale = Vector3.One, localPosition;
    List<Transform> children = [];
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public record struct Touch(Vector3 position, TouchPhase phase);
public enum TouchPhase { Began }
public record WaitForSeconds(float seconds);

public static class Input { public static Touch[] touches = []; }
public static class Time { public static float deltaTime; }
public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1); }
public static class Random { public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle(); }

public class Camera
{
    public static Camera main = new();
    /// <summary>
    /// Returns the screen point unchanged, unlike Unity, which maps it through the camera.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 position) => position;
}

public static class Engine
{
    internal static List<Component> loop = [];
    internal static List<(IEnumerator routine, float time)> routines = [];
    static HashSet<Component> started = [];
    static float now;

    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        now += deltaTime;
        foreach (var component in loop.ToArray())
            if (component.enabled && component.gameObject.activeSelf)
            {
                if (started.Add(component)) Call(component, "Start");
                Call(component, "Update");
            }
        foreach (var routine in routines.ToArray())
            if (routine.time <= now)
            {
                routines.Remove(routine);
                Run(routine.routine);
            }
    }

    /// <summary>
    /// Only non-public instance methods are found, so a public Awake, Start or Update is never
    /// called here, unlike Unity, which calls them at any access level.
    /// </summary>
    internal static void Call(Component component, string name) => component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
    internal static void Run(IEnumerator routine)
    {
        // Every yielded value is cast to WaitForSeconds, so yield return null throws here, unlike
        // Unity, which resumes the coroutine next frame.
        if (routine.MoveNext()) routines.Add((routine, now + ((WaitForSeconds)routine.Current).seconds));
    }
}
