/*
 * Holds the saved music, sound effect and review settings in one plain object created on first
 * use. The first Instance access loads all three from PlayerPrefs and writes defaults for missing
 * keys: music and effects on, review off. Each toggle flips a field, saves it and tells the
 * matching audio controller to apply it.
 */
using UnityEngine;
public class PlayerPrefsController  {
	
	private const string Game_BGMusicState="13750_Game_BGMusicState";
	private const string Game_SoundEffectState="13750_Game_SoundEffectState";
	private const string Game_ReviewState="13750_Game_ReviewState";
	
	public AudioState bgMusicState;
	public AudioState soundEffectState;
	public ReviewState reviewState;
	private static PlayerPrefsController instance;
	public static PlayerPrefsController Instance{
		get{
			if(instance==null){
				instance=new PlayerPrefsController();
				instance.GetAllPrefs ();
			}
			return instance;
		}
	}
	private void GetAllPrefs(){
		if (PlayerPrefs.HasKey (Game_BGMusicState)) {
			// Stored ints are cast straight back to the enum, so the enum's numeric values must
			// stay the same for saved settings to read correctly.
			bgMusicState=(AudioState)PlayerPrefs.GetInt (Game_BGMusicState);
		} else {
			bgMusicState=AudioState.turnOn;
			PlayerPrefs.SetInt (Game_BGMusicState,(int)bgMusicState);
		}
		
		if (PlayerPrefs.HasKey (Game_SoundEffectState)) {
			soundEffectState=(AudioState)PlayerPrefs.GetInt (Game_SoundEffectState);
		} else {
			soundEffectState=AudioState.turnOn;
			PlayerPrefs.SetInt (Game_SoundEffectState,(int)soundEffectState);
		}
		
		if (PlayerPrefs.HasKey (Game_ReviewState)) {
			reviewState=(ReviewState)PlayerPrefs.GetInt (Game_ReviewState);
		} else {
			reviewState=ReviewState.Off;
			PlayerPrefs.SetInt (Game_ReviewState,(int)reviewState);
		}
	}
	
	
	public void ChangeBgMusicState(){
		if (bgMusicState == AudioState.turnOn) {
				bgMusicState=AudioState.turnOff;
			
		} else {
			bgMusicState=AudioState.turnOn;
		}
		PlayerPrefs.SetInt (Game_BGMusicState,(int)bgMusicState);
		// The audio controller reads bgMusicState when it applies the change, so the field is
		// updated before this call.
		BackgroundMusicController.Instance.CheckBGMusicState();
		
	}
	
	public void ChangeSoundEffectState(){
		if (soundEffectState == AudioState.turnOn) {
			soundEffectState=AudioState.turnOff;
		} else {
			soundEffectState=AudioState.turnOn;
		
		}
		Debug.Log (soundEffectState);
		PlayerPrefs.SetInt (Game_SoundEffectState,(int)soundEffectState);
		EffectMusicController.Instance.CheckSoundEffectState();
	}
	public void ChangeReviewState(){
		// Review state only moves from Off to On. A second call leaves it as it is and writes
		// nothing.
		if(reviewState==ReviewState.Off){
			reviewState=ReviewState.On;
			PlayerPrefs.SetInt (Game_ReviewState,(int)reviewState);
		}
	}
}
