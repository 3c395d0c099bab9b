// Stands in for the Unity engine: vectors and 2D physics parts.
using System;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion
{
    public static Quaternion identity => new Quaternion();
}

public enum ForceMode2D
{
    Impulse
}

public class Rigidbody2D : Component
{
    public Vector3 velocity;
    public float mass = 1;
    public float gravityScale = 1;
    public float drag;

    /// <summary>
    /// An impulse: force / mass is added to the velocity.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode2D mode)
    {
        velocity += force * (1 / mass);
    }
}

/// <summary>
/// An axis-aligned box around its object's position.
/// </summary>
public class Collider2D : Component
{
    public Vector3 size;
    public bool isTrigger;

    internal bool Touches(Collider2D other)
    {
        Vector3 gap = transform.position - other.transform.position;
        return Math.Abs(gap.x) <= (size.x + other.size.x) / 2 && Math.Abs(gap.y) <= (size.y + other.size.y) / 2;
    }

    /// <summary>
    /// Plain and vertical only: enough to stand on the ground.
    /// </summary>
    internal void RestOn(Collider2D other, Rigidbody2D body)
    {
        transform.position.y = other.transform.position.y + (size.y + other.size.y) / 2;
        body.velocity.y = Math.Max(body.velocity.y, 0);
    }
}

public class Collision2D
{
    public Collider2D collider;
}
