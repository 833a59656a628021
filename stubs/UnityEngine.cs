// Stand-in for Unity's engine (UnityEngine): plain objects, no rendering, no frames.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

/// <summary>
/// Unity's Color is a struct of four floats; here it is a bare enum.
/// </summary>
public enum Color { green, blue, red, white }

public class Object
{
    // Copied fields that pointed at the original's components point at the copies.
    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        var copy = new GameObject();
        foreach (var component in original.components.Skip(1))
        {
            var clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        foreach (var clone in copy.components)
            foreach (var field in clone.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (original.components.IndexOf(field.GetValue(clone) as Component) is var index and >= 0)
                    field.SetValue(clone, copy.components[index]);
        copy.transform.SetParent(parent);
        return copy;
    }

    /// <summary>
    /// Only unparents a GameObject and ignores components; Unity destroys either at the frame's
    /// end.
    /// </summary>
    public static void Destroy(Object obj) => (obj as GameObject)?.transform.SetParent(null);
}

public class GameObject : Object
{
    internal readonly List<Component> components = new();
    public readonly Transform transform;

    public GameObject() => transform = AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        // Unity would call Awake on an added MonoBehaviour here; this stub calls none.
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

    public T GetComponentInChildren<T>() where T : class =>
        GetComponent<T>() ?? transform.Select(child => child.gameObject.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
}

public class Component : Object
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component { }

public class Transform : Component, IEnumerable<Transform>
{
    Transform parent;
    readonly List<Transform> children = new();

    public void SetParent(Transform newParent)
    {
        parent?.children.Remove(this);
        parent = newParent;
        parent?.children.Add(this);
    }

    // A copy, so that children can be destroyed along the way.
    public IEnumerator<Transform> GetEnumerator() => children.ToList().GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
