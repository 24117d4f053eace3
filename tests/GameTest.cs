using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, the scripts' statics as at load, and an empty
/// PlayerPrefs file of its own.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.GetTempFileName();

    protected GameTest()
    {
        File.Delete(prefs);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Restart();
    }

    /// <summary>As a new start of the program: empty scene, statics as at load, PlayerPrefs from the file.</summary>
    protected static void Restart()
    {
        Engine.Reset();
        foreach (var (f, value) in statics) f.SetValue(null, value);
    }

    static readonly (FieldInfo, object)[] statics = typeof(Player).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Select(f => (f, f.GetValue(null))).ToArray();

    public void Dispose() => File.Delete(prefs);

    /// <summary>A new object, inactive so that fields can be set before its scripts awake.</summary>
    protected static GameObject Obj(string tag = "Untagged")
    {
        var o = new GameObject { tag = tag };
        o.SetActive(false);
        return o;
    }

    /// <summary>A script with each of its GameObject fields set to a new inactive object.</summary>
    protected static T Wired<T>(Action<T> flags = null) where T : MonoBehaviour, new()
    {
        var o = Obj();
        var c = o.AddComponent<T>();
        foreach (var f in Objects<T>()) f.SetValue(c, Obj());
        flags?.Invoke(c);
        o.SetActive(true);
        return c;
    }

    protected static IEnumerable<FieldInfo> Objects<T>() => typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject));

    protected static Text GoldLabel(bool black = false)
    {
        var o = Obj();
        var text = o.AddComponent<Text>();
        o.AddComponent<Gold>().black = black;
        o.SetActive(true);
        return text;
    }

    /// <summary>A new active object with one component of the given kind.</summary>
    protected static T With<T>(string tag = "Untagged") where T : Component, new() =>
        new GameObject { tag = tag }.AddComponent<T>();

    /// <summary>The hero as a play scene holds it, alive: Animator, Rigidbody2D, shield, fade and hit effect.</summary>
    protected static Player Hero()
    {
        var o = Obj("Player");
        o.AddComponent<Animator>();
        o.AddComponent<Rigidbody2D>();
        var p = o.AddComponent<Player>();
        p.shieldest = Obj();
        p.InBLACK = Obj();
        p.efekbos = Obj();
        o.SetActive(true);
        Darah.darah = 1;
        return p;
    }

    /// <summary>The collision the engine would send when an object of that tag touches the target.</summary>
    protected static void Touch(GameObject target, string tag) =>
        target.SendMessage("OnTriggerEnter2D", With<Collider2D>(tag));

    protected static void Land(GameObject target) =>
        target.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = "Tanah" } });

    protected static bool InScene(GameObject o) => Engine.objects.Contains(o);

    protected static int Count(string tag) => Engine.objects.Count(o => o.tag == tag && o.activeSelf);
}
