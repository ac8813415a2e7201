// Stand-in for the Unity engine: the members src/ and example/ call, a frame loop, box physics.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
}

public enum ForceMode { Force, VelocityChange }
public enum KeyCode { Space }
/// <summary>
/// deltaTime is fixed at 0.02 here, while Unity's varies with the frame rate outside FixedUpdate.
/// </summary>
public static class Time { public static float deltaTime => 0.02f; public static float time => (float)Engine.now; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Application { public static Action quitting; public static void Quit() => quitting?.Invoke(); }

public static class Input
{
    public static HashSet<string> keys = new(); // set by the host
    public static bool GetKey(string name) => keys.Contains(name);
    public static bool GetKey(KeyCode key) => GetKey(key.ToString().ToLower());
    /// <summary>
    /// axisName is ignored: only keys named right and left count, giving exactly -1, 0 or 1, while
    /// Unity reads the named axis from its input settings and smooths keyboard input.
    /// </summary>
    public static float GetAxis(string axisName) => (GetKey("right") ? 1 : 0) - (GetKey("left") ? 1 : 0);
}

public class GameObject
{
    internal List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;
    public GameObject() { transform = AddComponent<Transform>(); Engine.objects.Add(this); }
    /// <summary>
    /// Only the flag changes; Unity also calls OnEnable or OnDisable on the object's enabled
    /// scripts.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public static T FindObjectOfType<T>() => Engine.Active<T>().FirstOrDefault();
}

public class Transform : Component { public Vector3 position; }
public class Collision { public Collider collider; }

public class MonoBehaviour : Component
{
    public bool enabled = true;
    public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.now + (decimal)time, () => Engine.Call(this, methodName)));
}

public class Collider : Component
{
    public Vector3 size = new(1, 1, 1);
    public bool isTrigger;
    internal float top => transform.position.y + size.y / 2;
    internal bool Overlaps(Vector3 a, Collider other)
    {
        Vector3 b = other.transform.position, s = other.size;
        return Math.Abs(a.x - b.x) * 2 < size.x + s.x && Math.Abs(a.y - b.y) * 2 < size.y + s.y && Math.Abs(a.z - b.z) * 2 < size.z + s.z;
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    List<Collider> contacts = new();
    public Vector3 position => transform.position;
    /// <summary>
    /// Without mass, Force mode adds force times deltaTime as if mass were 1; Unity divides by the
    /// body's mass.
    /// </summary>
    public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => velocity += new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.deltaTime : 1);

    // Lands on a box below, stops at one at the side.
    internal void Step()
    {
        var box = gameObject.components.OfType<Collider>().First();
        velocity.y -= 9.81f * Time.deltaTime;
        Vector3 from = position, to = from + velocity * Time.deltaTime;
        var touched = Engine.Active<Collider>().Where(c => c != box && box.Overlaps(to, c)).ToList();
        foreach (var c in touched.Where(c => !c.isTrigger))
            if (from.y - box.size.y / 2 >= c.top)
                (to.y, velocity.y) = (c.top + box.size.y / 2, 0);
            else
                (to, velocity) = (from, new(0, 0, 0));
        transform.position = to;
        foreach (var c in touched.Except(contacts))
            if (c.isTrigger)
                Engine.Send(c.gameObject, "OnTriggerEnter", box);
            else
                Engine.Send(gameObject, "OnCollisionEnter", new Collision { collider = c });
        contacts = touched;
    }
}

// The frame loop.
public static class Engine
{
    internal static decimal now;
    internal static List<GameObject> objects;
    internal static List<(decimal at, Action call)> invokes = new();

    internal static T[] Active<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();

    public static void Frame()
    {
        if (SceneManager.requested >= 0)
        {
            (objects, SceneManager.active, SceneManager.requested) = (new(), SceneManager.requested, -1);
            invokes.Clear();
            SceneManager.sceneLoaded(SceneManager.GetActiveScene());
        }
        now += 0.02m;
        Send(null, "FixedUpdate");
        foreach (var body in Active<Rigidbody>())
            body.Step();
        Send(null, "Update");
        foreach (var invoke in invokes.Where(c => c.at <= now).ToArray())
        {
            invokes.Remove(invoke);
            invoke.call();
        }
    }

    // To an object's enabled scripts, or all.
    internal static void Send(GameObject o, string message, object argument = null)
    {
        foreach (var script in (o?.components.OfType<MonoBehaviour>() ?? Active<MonoBehaviour>()).ToArray())
            if (script.enabled)
                Call(script, message, argument);
    }

    internal static void Call(MonoBehaviour script, string method, object argument = null)
    {
        var m = script.GetType().GetMethod(method, Instance | Public | NonPublic);
        m?.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { argument });
    }
}
