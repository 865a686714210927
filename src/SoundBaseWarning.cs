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
		// The first instance survives scene loads; a later one is destroyed.
		if(Instance != null){
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);
		Instance = this;
	}
	
	void Start(){
		_soundBase = GetComponent<AudioSource>();
	}
}
