// Stands in for the Unity engine: objects, components and behaviours.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// The object leaves the scene at the end of the step, with its pending Invokes and coroutines.
    /// </summary>
    public static void Destroy(Object obj)
    {
        Engine.destroyed.Add((GameObject)obj);
    }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.name) { tag = original.tag };
        copy.transform.position = position;
        foreach (Component component in original.components)
        {
            copy.components.Add(component.CopyTo(copy));
        }
        Engine.Print($"{copy.name} appears at ({position.x:0.00}, {position.y:0.00})");
        return copy;
    }
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new Transform();
    internal bool active = true;
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// An inactive object is neither updated nor touched: that keeps a prefab out of play.
    /// </summary>
    public void SetActive(bool value)
    {
        active = value;
    }

    public static GameObject[] FindGameObjectsWithTag(string tag)
    {
        return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
    }

    internal void Send(string method, object argument)
    {
        foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
        {
            behaviour.Send(method, argument);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    internal Component CopyTo(GameObject owner)
    {
        Component copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        return copy;
    }
}

public class Transform
{
    public Vector3 position;
}

public class MonoBehaviour : Component
{
    internal bool started;

    public void Invoke(string methodName, float time)
    {
        Engine.Later(this, false, time, () => Send(methodName));
    }

    /// <summary>
    /// Runs to the first yield at once; a WaitForSecondsRealtime resumes it that many unscaled seconds later.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            float wait = (routine.Current as WaitForSecondsRealtime)?.seconds ?? 0;
            Engine.Later(this, true, wait, () => StartCoroutine(routine));
        }
    }

    /// <summary>
    /// Calls a message such as Start or OnTriggerEnter2D by name, private or not, as Unity does.
    /// </summary>
    internal void Send(string method, params object[] arguments)
    {
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
    }
}

public class WaitForSecondsRealtime
{
    internal float seconds;

    public WaitForSecondsRealtime(float time)
    {
        seconds = time;
    }
}
