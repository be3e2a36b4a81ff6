// Stand-in for the Unity engine: only what the scripts call; MonoBehaviour.Advance moves the clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute;

public class Object
{
    public string name;

    /// <summary>
    /// Copies only the name, with no components and no "(Clone)" suffix, unlike Unity's
    /// Instantiate.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        return new GameObject(original.name);
    }
}

public class GameObject : Object
{
    readonly List<Component> _components = new();
    public readonly Transform transform;
    public bool activeSelf { get; private set; } = true;
    public bool activeInHierarchy => activeSelf;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }

    /// <summary>
    /// Deactivating sends no OnDisable and leaves coroutines waiting, whereas Unity calls OnDisable
    /// and stops the object's coroutines.
    /// </summary>
    public void SetActive(bool value)
    {
        bool enabling = value && !activeSelf;
        activeSelf = value;
        if (enabling)
            SendMessage("OnEnable");
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        _components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return _components.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// A message that no component handles is skipped silently, whereas Unity's default logs an
    /// error.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component c in _components)
        {
            MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}

public class Transform : Component
{
    readonly List<Transform> _children = new();
    public Transform parent;
    public int childCount => _children.Count;

    public Transform GetChild(int index)
    {
        return _children[index];
    }

    /// <summary>
    /// The old parent keeps this child and worldPositionStays is ignored, whereas Unity moves the
    /// child.
    /// </summary>
    public void SetParent(Transform newParent, bool worldPositionStays)
    {
        parent = newParent;
        newParent?._children.Add(this);
    }
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class Collider : Component;

public class Collider2D : Behaviour;

public class BoxCollider2D : Collider2D;

public class Renderer : Component
{
    public Material material = new();
}

public class Material
{
    public Vector2 mainTextureScale = new(1, 1);
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
}

public class ScriptableObject : Object;

public class TextAsset : Object
{
    public string text;
}

public class MonoBehaviour : Behaviour
{
    static readonly List<(float wake, MonoBehaviour owner, IEnumerator routine)> _waiting = new();
    public static float time;

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            _waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, this, routine));
    }

    public void StopAllCoroutines()
    {
        _waiting.RemoveAll(w => w.owner == this);
    }

    public static void Advance(float seconds)
    {
        float end = time + seconds;
        while (_waiting.Any(w => w.wake <= end))
        {
            var next = _waiting.Where(w => w.wake <= end).OrderBy(w => w.wake).First();
            _waiting.Remove(next);
            time = Math.Max(time, next.wake);
            next.owner.StartCoroutine(next.routine);
        }
        time = end;
    }
}

public class WaitForSeconds(float seconds)
{
    public readonly float seconds = seconds;
}

public static class Resources
{
    public static readonly Dictionary<string, Object> assets = new();

    public static T Load<T>(string path) where T : Object
    {
        return assets.GetValueOrDefault(path) as T;
    }
}

public static class Debug
{
    public static void LogFormat(string format, params object[] args)
    {
        Console.WriteLine(format, args);
    }
}
