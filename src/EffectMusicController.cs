/*
 * Plays short sound effects from a single object that survives scene loads, and mutes it through
 * volume when effects are off. Awake caches the main camera, keeps the first instance and loads
 * the button click clip from Resources only for that instance. Both play methods move the object
 * to the camera and use PlayOneShot, so overlapping sounds do not cut each other off.
 */
using UnityEngine;

public class EffectMusicController : MonoBehaviour {
	
	public static EffectMusicController Instance{
		get{
			if(instance==null){
				instance=FindObjectOfType(typeof(EffectMusicController)) as
					EffectMusicController;
				if(instance==null){
					GameObject container=new GameObject("AudioController");
					instance=container.AddComponent<EffectMusicController>();
				}
			}
			return instance;
		}
	}
	private static EffectMusicController instance;
	private GameObject cameraTemp;
	private AudioSource audioSrc;
	private AudioClip buttonAudioClip;
	void Awake() {
		cameraTemp=GameObject.FindGameObjectWithTag("MainCamera");
		if (instance == null) {
			instance=this;
			DontDestroyOnLoad(gameObject);
			buttonAudioClip=(AudioClip)Resources.Load("button_click");
		}else if(instance!=this){
			Destroy(gameObject);
			return;
		}
		Setup ();
	}
	
	void Setup(){
		if (audioSrc==null) {
			audioSrc=gameObject.GetComponent<AudioSource>();
		}
		// Only a newly added source takes its volume from the saved effect state.
		if (audioSrc == null) {
			audioSrc=gameObject.AddComponent<AudioSource>();
			audioSrc.playOnAwake=false;
		CheckSoundEffectState();
		}
	}

	public void Play(AudioClip clip){
			if (camera == null) {
					cameraTemp=GameObject.FindGameObjectWithTag("MainCamera");
			}
		gameObject.transform.position=cameraTemp.transform.position;
			audioSrc.PlayOneShot(clip);
    }

    public void Stop()
    {
        audioSrc.Stop();
    }
	 public  void PlayButtonAudio(){
		if (camera == null) {
			cameraTemp=GameObject.FindGameObjectWithTag("MainCamera");
		}
		gameObject.transform.position=cameraTemp.transform.position;
		audioSrc.PlayOneShot(buttonAudioClip);
	}
	
	public void CheckSoundEffectState(){
		if (PlayerPrefsController.Instance.soundEffectState == AudioState.turnOn) {
			// Effects play at 0.5. Turning them off sets the volume to 0 instead of stopping
			// playback, so play calls still run, silently.
			audioSrc.volume=0.5f;
		} else {
			audioSrc.volume=0;
		}
	}
}
