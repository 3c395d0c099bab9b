// Stands in for the Unity engine: its player loop, time, input and random numbers.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine;

/// <summary>
/// The world, advanced by the start one fixed step at a time.
/// </summary>
public static class Engine
{
    internal static List<GameObject> objects = new();
    internal static List<GameObject> destroyed = new();
    internal static List<(MonoBehaviour owner, bool real, double due, Action run)> pending = new();
    internal static double realTime;
    internal static double gameTime;
    static HashSet<(Collider2D, Collider2D)> contacts = new();

    /// <summary>
    /// Start and Update; FixedUpdate and physics unless time stands still; due Invokes and
    /// coroutines; then destroyed objects go and a requested scene loads.
    /// </summary>
    public static void Step()
    {
        Flush();
        List<MonoBehaviour> behaviours = objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
        {
            behaviour.started = true;
            behaviour.Send("Start");
        }
        behaviours.ForEach(b => b.Send("Update"));
        if (Time.timeScale > 0)
        {
            behaviours.ForEach(b => b.Send("FixedUpdate"));
            Physics();
        }
        realTime += Time.fixedDeltaTime;
        gameTime += Time.deltaTime;
        foreach (var timer in pending.ToList())
        {
            if (timer.due <= (timer.real ? realTime : gameTime) + 1e-6)
            {
                pending.Remove(timer);
                timer.run();
            }
        }
        Flush();
    }

    internal static void Later(MonoBehaviour owner, bool real, float seconds, Action run)
    {
        pending.Add((owner, real, (real ? realTime : gameTime) + seconds, run));
    }

    internal static void Print(FormattableString line)
    {
        Console.WriteLine(FormattableString.Invariant($"[{realTime:0.00}] {FormattableString.Invariant(line)}"));
    }

    static void Flush()
    {
        objects.RemoveAll(destroyed.Contains);
        pending.RemoveAll(timer => destroyed.Contains(timer.owner.gameObject));
        destroyed.Clear();
        SceneManager.Build();
    }

    /// <summary>
    /// Gravity and drag, then contacts: touching counts. A body touching a solid rests on its top edge.
    /// </summary>
    static void Physics()
    {
        float step = Time.deltaTime;
        List<GameObject> live = objects.Where(o => o.active).ToList();
        foreach (Rigidbody2D body in live.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
        {
            body.velocity.y -= 9.81f * body.gravityScale * step;
            body.velocity = body.velocity * (1 / (1 + body.drag * step));
            body.transform.position += body.velocity * step;
        }
        List<Collider2D> colliders = live.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
        HashSet<(Collider2D, Collider2D)> touching = new();
        for (int i = 0; i < colliders.Count; i++)
        {
            for (int j = i + 1; j < colliders.Count; j++)
            {
                Collider2D a = colliders[i], b = colliders[j];
                Rigidbody2D body = a.gameObject.GetComponent<Rigidbody2D>() ?? b.gameObject.GetComponent<Rigidbody2D>();
                if (body == null || !a.Touches(b))
                {
                    continue;
                }
                touching.Add((a, b));
                bool trigger = a.isTrigger || b.isTrigger;
                if (!trigger)
                {
                    Collider2D moving = body.gameObject == a.gameObject ? a : b;
                    moving.RestOn(moving == a ? b : a, body);
                }
                if (!contacts.Contains((a, b)))
                {
                    a.gameObject.Send(trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? b : new Collision2D { collider = b });
                    b.gameObject.Send(trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? a : new Collision2D { collider = a });
                }
            }
        }
        contacts = touching;
    }
}

public static class Time
{
    public static float timeScale = 1;
    public static float fixedDeltaTime => 0.02f;
    public static float deltaTime => fixedDeltaTime * timeScale;
    public static float unscaledTime => (float)Engine.realTime;
}

public enum KeyCode
{
    A, D, K, S, Space, LeftArrow, RightArrow
}

public static class Input
{
    static KeyCode[] held = new KeyCode[0];

    /// <summary>
    /// The keys held from now on, as the start reads them.
    /// </summary>
    public static void Hold(params KeyCode[] keys)
    {
        held = keys;
    }

    public static bool GetKey(KeyCode key)
    {
        return held.Contains(key);
    }

    /// <summary>
    /// By Unity's key name, such as "space".
    /// </summary>
    public static bool GetKey(string name)
    {
        return held.Any(key => key.ToString().Equals(name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The "Horizontal" axis, the only one the game reads.
    /// </summary>
    public static float GetAxisRaw(string axisName)
    {
        return (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1 : 0);
    }
}

public static class Random
{
    static System.Random generator = new System.Random();

    public static void InitState(int seed)
    {
        generator = new System.Random(seed);
    }

    /// <summary>
    /// Inclusive of both ends.
    /// </summary>
    public static float Range(float minInclusive, float maxInclusive)
    {
        return minInclusive + (maxInclusive - minInclusive) * generator.Next(0x1000001) / 0x1000000;
    }

    /// <summary>
    /// Excludes the upper end.
    /// </summary>
    public static int Range(int minInclusive, int maxExclusive)
    {
        return generator.Next(minInclusive, maxExclusive);
    }
}
