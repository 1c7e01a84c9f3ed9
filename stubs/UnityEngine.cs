// Stand-in for the Unity engine: only what the scripts in src/ and the start call.
// Coroutines run on a clock that the start moves on by hand.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public class MonoBehaviour
{
    public GameObject gameObject;
    public void StartCoroutine(IEnumerator routine) { Engine.Step(routine); }
    public void StopCoroutine(IEnumerator routine) { if (routine != null) Engine.routines.Remove(routine); }
}

public record WaitForSeconds(float seconds);

public class GameObject
{
    public string name, tag;
    public GameObject parent;
    bool active = true;
    internal List<MonoBehaviour> components = new();

    public GameObject(string name, GameObject parent = null) { this.name = name; this.parent = parent; Engine.objects.Add(this); }
    public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);
    public T AddComponent<T>() where T : MonoBehaviour, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);

    /// <summary>
    /// Only OnEnable is sent, to objects that went from inactive to active; unlike Unity, no
    /// OnDisable is sent when an object goes inactive.
    /// </summary>
    public void SetActive(bool value)
    {
        GameObject[] off = Engine.objects.Where(o => !o.activeInHierarchy).ToArray();
        active = value;
        Engine.Call("OnEnable", off);
    }
}

public static class PlayerPrefs
{
    /// <summary>
    /// Held in memory only, unlike Unity, which keeps PlayerPrefs between runs.
    /// </summary>
    internal static Dictionary<string, int> ints = new();
    public static bool HasKey(string key) => ints.ContainsKey(key);
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) { ints[key] = value; }
}

public static class Engine
{
    internal static List<GameObject> objects = new();
    internal static Dictionary<IEnumerator, float> routines = new();
    static float clock;

    // A new launch: an empty scene and no prefs.
    public static void NewScene() { objects.Clear(); routines.Clear(); PlayerPrefs.ints.Clear(); }

    public static void Begin() { Call("OnEnable", objects); Call("Start", objects); }

    internal static void Call(string method, IEnumerable<GameObject> which)
    {
        // Only non-public methods are looked up, so a public OnEnable or Start is never called,
        // unlike Unity.
        foreach (MonoBehaviour b in which.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToArray())
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, null);
    }

    public static void Wait(float seconds)
    {
        float end = clock + seconds;
        KeyValuePair<IEnumerator, float> r;
        while ((r = routines.OrderBy(p => p.Value).FirstOrDefault()).Key != null && r.Value <= end)
        {
            clock = r.Value;
            Step(r.Key);
        }
        clock = end;
    }

    internal static void Step(IEnumerator routine)
    {
        routines[routine] = float.MaxValue;
        bool goesOn = routine.MoveNext();
        if (routines.Remove(routine) && goesOn) routines[routine] = clock + ((WaitForSeconds)routine.Current).seconds;
    }
}
