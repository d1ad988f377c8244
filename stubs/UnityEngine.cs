// Stand-in for the Unity engine, with the scene kept in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Transform Find(string name) => GameObject.all.Find(o => o.parent == gameObject && o.name == name)?.transform;
}

public class GameObject
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    internal GameObject parent;
    public string name;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name, GameObject parent = null)
    {
        this.name = name;
        this.parent = parent;
        transform = new() { gameObject = this };
        all.Add(this);
    }

    public static GameObject Find(string name) => all.Find(o => o.name == name && o.activeSelf);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        // Start runs at once here; Unity sends OnEnable at once and Start later, before the first
        // frame update.
        Send(component, "Start");
        return component;
    }

    public void SetActive(bool value)
    {
        bool showing = value && !activeSelf;
        activeSelf = value;
        if (showing) components.ForEach(c => Send(c, "OnEnable"));
    }

    static void Send(Component c, string message) =>
        c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(c, null);
}

public class Sprite { }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    /// <summary>
    /// Keeps nothing here, unlike Unity, which saves the value.
    /// </summary>
    public static void SetString(string key, string value) { }
}
