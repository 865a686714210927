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
        // Instance always points at the most recently awakened copy, and every copy survives scene
        // loads.
        DontDestroyOnLoad(gameObject);
        Instance = this;
    }
}
