using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicBase : MonoBehaviour
{
    public static MusicBase Instance;
    public AudioSource _musicBase;
    public AudioClip menuSound;
    public AudioClip gamePlay;

    void Awake()
    {
        // The first copy survives scene loads; a copy that a reloaded scene brings is destroyed.
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        Instance = this;
    }
}
