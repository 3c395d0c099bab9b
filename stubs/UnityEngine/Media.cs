// Stands in for the Unity engine: sprites and sound, a speaker's part printed as lines.
namespace UnityEngine;

public class SpriteRenderer : Component
{
    public bool flipX;
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip)
    {
        Engine.Print($"{gameObject.name} plays {clip.name}");
    }

    public void Stop()
    {
        Engine.Print($"{gameObject.name} stops");
    }
}
