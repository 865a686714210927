using UnityEngine;

/// <summary>
/// Start relies on this attribute so GetComponent always finds an AudioSource.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class SoundBaseWarning : MonoBehaviour {
	public static SoundBaseWarning Instance;
	public AudioSource _soundBase;
	public AudioClip warningTimeUp;
	
	void Awake(){
		// Survives scene loads; each new instance overwrites Instance.
		DontDestroyOnLoad(gameObject);
		Instance = this;
	}
	
	void Start(){
		_soundBase = GetComponent<AudioSource>();
	}
}
