// A stand-in for Unity, with a plain player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion identity;
    public static Quaternion Euler(float x, float y, float z) => new(new Vector3(x, y, z));
}

public class Object
{
    /// <summary>
    /// Removes the object from the scene list at once, while Unity delays destruction until after
    /// the current frame's update loop.
    /// </summary>
    public static void Destroy(GameObject gameObject) => GameObject.scene.Remove(gameObject);

    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new(original.name) { tag = original.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        copy.components.AddRange(original.components.Skip(1).Select(component => (Component)component.MemberwiseClone()));
        copy.components.ForEach(component => component.gameObject = copy);
    }
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name, tag;
    public bool activeSelf = true;
    public List<Component> components = new();
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only sets the flag, so PlayerLoop still updates inactive objects and Find still returns
    /// them, unlike Unity.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => scene.Find(gameObject => gameObject.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component { public Vector3 position; public Quaternion rotation; }
public class Rigidbody2D : Component { public Vector3 velocity; public void AddForce(Vector3 force) => velocity += force * Time.deltaTime; }
public class Collider2D : Component { public Vector3 size; }
public record Collision2D(Collider2D collider);
/// <summary>
/// Only queues the routine, which first runs in the loop's coroutine step, while Unity runs it to
/// its first yield at once.
/// </summary>
public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) => PlayerLoop.coroutines.Add(routine); }
public class WaitForSeconds(float seconds) { public float until = Time.time + seconds; }
public static class Time { public static float deltaTime = 0.02f; public static float time; }
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
public static class Input { public static Dictionary<string, float> axes = new(); public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName); }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class PlayerLoop
{
    public static List<IEnumerator> coroutines = new();
    static HashSet<Component> started = new();

    public static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++)
        {
            Time.time += Time.deltaTime;
            List<Component> components = GameObject.scene.SelectMany(gameObject => gameObject.components).ToList();
            Call(components.Where(started.Add), "Start");
            Call(components, "Update");
            coroutines.RemoveAll(routine => !(routine.Current is WaitForSeconds wait && wait.until > Time.time) && !routine.MoveNext());
            foreach (Rigidbody2D body in components.OfType<Rigidbody2D>())
            {
                body.transform.position += body.velocity * Time.deltaTime;
                foreach (Collider2D box in components.OfType<Collider2D>())
                {
                    Vector3 position = body.transform.position, centre = box.transform.position;
                    if (box.gameObject != body.gameObject && Math.Abs(position.x - centre.x) * 2 <= box.size.x && Math.Abs(position.y - centre.y) * 2 <= box.size.y)
                    {
                        // Fires on every frame the body's centre lies in the box, not once when
                        // contact begins as in Unity.
                        Call(body.gameObject.components, "OnCollisionEnter2D", new Collision2D(box));
                    }
                }
            }
        }
    }

    static void Call(IEnumerable<Component> components, string method, params object[] args)
    {
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
        {
            script.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, args);
        }
    }
}
