// Stand-in for the Unity engine: only what src/Ads.cs calls. example/Program.cs plays Unity's part.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Object
{
    public static readonly List<Object> scene = new List<Object>();
    public string name;

    public static Object FindObjectOfType(Type type)
    {
        return scene.Find(type.IsInstanceOfType);
    }

    /// <summary>
    /// Empty here, whereas Unity keeps the target alive across scene loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object target)
    {
    }

    /// <summary>
    /// Only a null check, unlike Unity, where a destroyed object also converts to false.
    /// </summary>
    public static implicit operator bool(Object exists)
    {
        return exists != null;
    }
}

public class GameObject : Object
{
    public GameObject(string name)
    {
        this.name = name;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T();
        component.gameObject = this;
        scene.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component
{
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }

    public static void LogWarning(object message)
    {
        Console.WriteLine("Warning: " + message);
    }
}

public static class Time
{
    public static float timeSinceLevelLoad;
}

public class WaitForSeconds
{
    public readonly float seconds;

    public WaitForSeconds(float seconds)
    {
        this.seconds = seconds;
    }
}

public class AndroidJavaObject
{
    private string className;

    public AndroidJavaObject(string className)
    {
        this.className = className;
    }

    public void CallStatic(string method, params object[] args)
    {
        Debug.Log("Android " + className + "." + method + "(" + string.Join(", ", args) + ")");
    }
}
