/*
 * Sets the tk2d camera's scale mode from the screen shape, starts the background music and keeps
 * the music switch sprite in step with the saved state. SoundSwitch flips both saved audio states
 * together, and CheckSound animates the switch through a middle sprite. move slides the dialogue
 * box out and brings it back while its button is disabled.
 */
using UnityEngine;
using System.Collections;

public class CameraController : MonoBehaviour {
	public static CameraController instance;
	public GameObject bgmusicpic;
	public AudioClip bgmusic;
    public GameObject dialoguebox;
	public GameObject sjgbtn;
	private tk2dCamera mainCamera;
	IEnumerator move()
	{
		// While the box slides, the button object is inactive. After one second the box is snapped
		// to a fixed position rather than moved back by the same amount.
		iTween.MoveBy(dialoguebox, iTween.Hash("amount", new Vector3(-210,0,0), "time", 0.5f));
		sjgbtn.GetComponent<BoxCollider>().gameObject.SetActive(false);
		yield return new WaitForSeconds(1);
		dialoguebox.transform.position=new Vector3(450,190,-2);
		sjgbtn.GetComponent<BoxCollider>().gameObject.SetActive(true);
	}
	void presssjg(){
		StartCoroutine("move");
	}
	void OnEnable(){
		if(PlayerPrefsController.Instance.bgMusicState==AudioState.turnOff){		//check soundstate
			this.bgmusicpic.GetComponent<tk2dSlicedSprite>().SetSprite("off");
		}else{
			this.bgmusicpic.GetComponent<tk2dSlicedSprite>().SetSprite("on");
		}
	}
	void Update(){
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyUp (KeyCode.Escape)) {
							Application.Quit ();
			}
		}
	}
	void Awake(){

		mainCamera = (tk2dCamera)gameObject.GetComponent(typeof(tk2dCamera));
		// pixelWidth and pixelHeight are ints, so this is whole-number division. A 720×1280
		// portrait screen gives 0 and uses FitWidth, while any screen at least as wide as it is
		// tall gives 1 or more and uses FitHeight.
		if (camera.pixelWidth / camera.pixelHeight >= 480f / 720f) {
			     mainCamera.resolutionOverride[0].autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.FitHeight;
		} else {
			     mainCamera.resolutionOverride[0].autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.FitWidth;
		}

	}
	// Use this for initialization
	void Start () {
		BackgroundMusicController.Instance.Play (bgmusic);

    }
	void SoundSwitch(){
		EffectMusicController.Instance.PlayButtonAudio ();//按钮音效
		PlayerPrefsController.Instance.ChangeBgMusicState();
		PlayerPrefsController.Instance.ChangeSoundEffectState();
	}
	IEnumerator toon(){	//turn on the sound
		yield return new WaitForSeconds(0.1f);
		this.bgmusicpic.GetComponent<tk2dSlicedSprite>().SetSprite("M_yinyue_effect-hd");
		yield return new WaitForSeconds(0.1f);
		this.bgmusicpic.GetComponent<tk2dSlicedSprite>().SetSprite("on");
	}
	IEnumerator tooff(){	//turn off the sound
		yield return new WaitForSeconds(0.1f);
		this.bgmusicpic.GetComponent<tk2dSlicedSprite>().SetSprite("M_yinyue_effect-hd");
		yield return new WaitForSeconds(0.1f);
		this.bgmusicpic.GetComponent<tk2dSlicedSprite>().SetSprite("off");
	
	}
	void CheckSound(){
		if(PlayerPrefsController.Instance.bgMusicState==AudioState.turnOff){		//check soundstate
			StartCoroutine("toon");
		}else{
					StartCoroutine("tooff");
		}
	}

}
