// A stand-in for Unity: only what src/ and the example call.
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new(0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static Vector3 operator *(float f, Vector3 a) => a * f;
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    /// <summary>
    /// A zero vector gives NaN components here, where Unity returns the zero vector.
    /// </summary>
    public Vector3 normalized => this * (1 / MathF.Sqrt(Dot(this, this)));
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public struct Quaternion
{
    public Vector3 eulerAngles;
    public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(x, y, z) };
    /// <summary>
    /// Turns by x, then y only, and ignores z, where Unity applies all three angles.
    /// </summary>
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        var (sx, cx) = MathF.SinCos(q.eulerAngles.x * MathF.PI / 180);
        var (sy, cy) = MathF.SinCos(q.eulerAngles.y * MathF.PI / 180);
        float z = v.y * sx + v.z * cx;
        return new(v.x * cy + z * sy, v.y * cx - v.z * sx, z * cy - v.x * sy);
    }
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> keys = new();
    /// <summary>
    /// An axis that was never set reads 0 here, where Unity throws for an axis that is not set up.
    /// </summary>
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKey(string name) => keys.Contains(name);
}

public enum CursorLockMode { None, Locked }
public static class Cursor { public static CursorLockMode lockState; }
/// <summary>
/// Every frame lasts a fixed 0.02 seconds here, where Unity measures the last frame.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }
public static class Screen { public static int width = 800, height = 600; }

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component { }

public class GameObject
{
    public static List<GameObject> all = new();
    public string tag = "Untagged";
    public Transform transform;
    List<Component> components = new();
    public GameObject() { transform = AddComponent<Transform>(); all.Add(this); }
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T GetComponentInChildren<T>() where T : Component =>
        GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(o => o.tag == tag).ToArray();
    public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(o => o.tag == tag);
    public static implicit operator bool(GameObject o) => o is not null;
    /// <summary>
    /// A message that no component handles is skipped silently here, where Unity's default logs an
    /// error.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (var c in components.OfType<MonoBehaviour>())
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

// A child stands where its parent stands and turns with it.
public class Transform : Component
{
    Vector3 ownPosition, ownAngles;
    Transform parent;
    public List<Transform> children = new();
    /// <summary>
    /// A child reports its parent's values, so setting its position or angles has no visible effect
    /// while it is parented, unlike Unity.
    /// </summary>
    public Vector3 position { get => parent?.position ?? ownPosition; set => ownPosition = value; }
    public Vector3 eulerAngles { get => parent?.eulerAngles ?? ownAngles; set => ownAngles = value; }
    public Quaternion rotation => new() { eulerAngles = eulerAngles };
    public Vector3 forward => rotation * new Vector3(0, 0, 1);
    public Vector3 right => rotation * new Vector3(1, 0);
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform parent) { this.parent = parent; parent.children.Add(this); }
    public void LookAt(Vector3 point)
    {
        var d = (point - position).normalized;
        eulerAngles = new Vector3(-MathF.Asin(d.y) * 180 / MathF.PI, MathF.Atan2(d.x, d.z) * 180 / MathF.PI);
    }
}

// The ground is y = 0.
public class CharacterController : Component
{
    public bool isGrounded => transform.position.y <= 0;
    public void Move(Vector3 motion)
    {
        var p = transform.position + motion;
        transform.position = new Vector3(p.x, MathF.Max(p.y, 0), p.z);
    }
}

public class Animator : Component
{
    public Dictionary<string, int> parameters = new();
    public void SetInteger(string name, int value) => parameters[name] = value;
}

public class Material { }
public class Renderer : Component { public Material material; }

public struct Ray { public Vector3 origin, direction; }
public struct RaycastHit { public Transform transform; }

// The screen stands one screen height ahead of the camera.
public class Camera : Component
{
    public Ray ScreenPointToRay(Vector3 point) => new()
    {
        origin = transform.position,
        direction = (transform.rotation * new Vector3(point.x - Screen.width / 2, point.y - Screen.height / 2, Screen.height)).normalized
    };
}

// Each object with a Renderer is a ball 1 across around its position.
public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        hit = default;
        float nearest = float.MaxValue;
        foreach (var o in GameObject.all.Where(o => o.GetComponent<Renderer>() != null))
        {
            var v = o.transform.position - ray.origin;
            float t = Vector3.Dot(v, ray.direction);
            var miss = v - ray.direction * t;
            if (t > 0 && t < nearest && Vector3.Dot(miss, miss) <= 0.25f) { nearest = t; hit.transform = o.transform; }
        }
        return hit.transform != null;
    }
}
