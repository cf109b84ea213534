// Stand-in for the Unity engine and its frame; a visible change prints a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> scene = new();
    static List<IEnumerator> routines = new();
    static HashSet<MonoBehaviour> awoken = new(), started = new();
    internal static float time;

    public static void Frame(float deltaTime)
    {
        time += Time.deltaTime = deltaTime;
        // Awake waits for the next Frame here; Unity calls it as soon as an object is created or
        // first activated.
        foreach (var behaviour in Live<MonoBehaviour>().Where(awoken.Add))
            behaviour.Call("Awake");
        foreach (var behaviour in Live<MonoBehaviour>())
        {
            if (started.Add(behaviour)) behaviour.Call("Start");
            behaviour.Call("Update");
        }
        foreach (var steps in routines.ToArray())
            if ((steps.Current is not WaitForSeconds wait || wait.due <= time) && !steps.MoveNext())
                routines.Remove(steps);
    }

    internal static List<T> Live<T>() => scene.Where(g => g.active).SelectMany(g => g.components).OfType<T>().ToList();

    internal static void Start(IEnumerator steps)
    {
        if (steps.MoveNext()) routines.Add(steps);
    }
}

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy starts active even from an inactive original, whereas Unity's clone keeps the
        // original's active state.
        GameObject copy = new(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };
        Dictionary<object, object> parts = new() { { original, copy }, { original.transform, copy.transform } };
        copy.components.AddRange(original.components.Skip(1).Select(c => (Component)(parts[c] = c.MemberwiseClone())));
        foreach (var component in copy.components)
            foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (field.GetValue(component) is object value && parts.ContainsKey(value))
                    field.SetValue(component, parts[value]);
        Debug.Log(copy.name + " spawned at " + position);
        return copy;
    }

    public static void Destroy(GameObject obj)
    {
        // Removal takes effect at once; Unity destroys at the end of the frame.
        Engine.scene.Remove(obj);
        Debug.Log(obj.name + " destroyed");
    }

    public static void DontDestroyOnLoad(Object target) { }

    public static T FindObjectOfType<T>() where T : Object => Engine.Live<T>().FirstOrDefault();
}

public class GameObject : Object
{
    public bool active = true;
    public Transform transform;
    public List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this, transform = transform };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value)
    {
        if (active != value) Debug.Log(name + (value ? " shown" : " hidden"));
        active = value;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;

    public void Rotate(float xAngle, float yAngle, float zAngle)
    {
        // Angles add without wrapping, so they can go negative; Unity's eulerAngles reads back
        // within 0 to 360.
        rotation.eulerAngles.x += xAngle;
        rotation.eulerAngles.y += yAngle;
        rotation.eulerAngles.z += zAngle;
    }
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Engine.Start(Delay(methodName, time));

    public void StartCoroutine(string methodName) => Engine.Start((IEnumerator)Call(methodName));

    IEnumerator Delay(string methodName, float time)
    {
        yield return new WaitForSeconds(time);
        Call(methodName);
    }

    internal object Call(string methodName, params object[] args) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Collider : Component { }

public class AudioClip : Object { }

public class AudioSource : Component
{
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("sound " + clip.name);
}

public class WaitForSeconds
{
    internal float due;

    public WaitForSeconds(float seconds) => due = Engine.time + seconds;
}

public struct Vector3
{
    public float x, y, z;

    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion
{
    public Vector3 eulerAngles;
}

public static class Time
{
    public static float deltaTime;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Handheld
{
    public static void Vibrate() => Debug.Log("vibrate");
}
