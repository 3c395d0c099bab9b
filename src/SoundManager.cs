using UnityEngine;

/// <summary>
/// Static access point set in Start, used by the floor when a drink lands.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;//declaramos instancia
    public AudioSource audio;//nomina audiosource seria nombre
    public AudioSource music;//nomina audiosource musica
    public AudioClip FallingFrapu;//nomina audioclip cuando cae frappu


    // Start is called before the first frame update
    void Start()
    {
        instance = this;
    }

    public void PlayFallingFrapu()
    {
        // PlayOneShot lets the fall sound overlap without cutting off other clips on the same
        // source.
        audio.PlayOneShot(FallingFrapu);
    }
    public void StopMusic()
    {
        music.Stop();
    }
}
