/*
 * Plays one looping background clip from a single object kept across scene loads, with its volume
 * set by the saved music on/off state. Instance finds or creates the component, Awake discards
 * duplicates, and Setup adds the AudioSource. Play follows the main camera, and
 * PlayerPrefsController calls CheckBGMusicState after each toggle.
 */
using UnityEngine;

public class BackgroundMusicController : MonoBehaviour {

	public static BackgroundMusicController Instance{
		get{
			if(instance==null){
				instance=FindObjectOfType(typeof(BackgroundMusicController)) as
					BackgroundMusicController;
				if(instance==null){
					GameObject container=new GameObject("BackgroundMusicController");
					instance=container.AddComponent<BackgroundMusicController>();
				}
			}
			return instance;
		}
	}
	private static BackgroundMusicController instance;
	private AudioSource audioSrc;
	private float volume;
	void Awake() {
		Debug.Log ("awake+++++++BackgroundMusicController");
		// The first instance to wake persists, and any later copy destroys itself before Setup can
		// run.
		if (instance == null) {
			instance=this;
			DontDestroyOnLoad(gameObject);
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
		// Only a newly added source is set to loop and given its starting volume.
		if (audioSrc == null) {
			audioSrc=gameObject.AddComponent<AudioSource>();
			audioSrc.playOnAwake=false;
			audioSrc.loop=true;
			CheckBGMusicState();
		}
	}

	public void Play(AudioClip clip){
		if (!audio.isPlaying) {
			ChangePositionAndLoud();
			audioSrc.clip=clip;
			audioSrc.Play();
		} else {
			ChangePositionAndLoud ();
			if (audio.clip!=clip){
				audioSrc.Stop();
				audioSrc.clip=clip;
				audioSrc.Play();
			}

		}
	}

	public void ChangePositionAndLoud(){
		GameObject cameraTemp=GameObject.FindGameObjectWithTag("MainCamera");
		gameObject.transform.position=cameraTemp.transform.position;
		if (PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn) {
		if(Application.loadedLevelName=="GameScene"){
					audioSrc.volume=0.4f;
				}else{
					audioSrc.volume=0.4f;
				}
				volume=audioSrc.volume;

		}
	}

	public void ChangePosition(){
		GameObject cameraTemp=GameObject.FindGameObjectWithTag("MainCamera");
		gameObject.transform.position=cameraTemp.transform.position;
	}

	public void CheckBGMusicState(){
		if (PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn) {
				// volume stays 0 until ChangePositionAndLoud stores 0.4, so the first check uses
				// 0.3.
				if(volume==0){
					audioSrc.volume=0.3f;
				}else{
				audioSrc.volume=volume;
				}


		} else {
			audioSrc.volume=0;
		}
	}
}
