/*
 * Runs the start screen. On enable it hides the game objects, and it skips straight to play when
 * replay was pressed. startfunc fades the blackbg sprite's alpha through OnUpdateTween, then hides
 * this screen and shows the game.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class begin : MonoBehaviour {
	
	public GameObject goodSprites;
	public GameObject Gamemanager;
	public GameObject blackbg;
	public GameObject startbtn;
	public GameObject startbtnpic;
	public GameObject star;
	void Update(){
		startbtn.transform.localScale=new Vector3(1,1,2);
		star.transform.Rotate (0,0,-2f);
	}
	void OnEnable(){
		goodSprites.SetActive(false);
		Gamemanager.SetActive(false);
		// replaypressed is read as a static on showmanager. When it is set, the screen hides
		// itself in the same frame it was enabled.
		if (showmanager.replaypressed)
		{
			startfun1();
		}
		
	}
	
	void startfunc()
	{
		ChangeBlackbord();
	}
	void startfun1()
	{
		goodSprites.SetActive(true);
		Gamemanager.SetActive(true);
		gameObject.SetActive(false);
	}
	void ChangeBlackbord()
	{
		iTween.ValueTo(blackbg,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdate","OnUpdateTween","onupdatetarget",gameObject));
		StartCoroutine("ChangeBack");
		Debug.Log ("zhixin");
	}
	IEnumerator ChangeBack(){
		startbtnpic.GetComponent<tk2dSlicedSprite>().SetSprite("xs_ks");
		yield return new WaitForSeconds(0.08f);
		// The fade-out starts 0.08 s after the fade-in. This screen and blackbg are switched off
		// at 0.18 s, well before either 0.5 s tween would end.
		iTween.ValueTo(blackbg,iTween.Hash("from",1,"to",0,"time",0.5f,"onupdate","OnUpdateTween","onupdatetarget",gameObject));
		yield return new WaitForSeconds(0.1f);
		gameObject.SetActive (false);
		blackbg.SetActive(false);
		goodSprites.SetActive(true);
		Gamemanager.SetActive(true);
	}
	void OnUpdateTween(float value){
		tk2dBaseSprite ts=blackbg.GetComponent<tk2dBaseSprite>();
		ts.color=new Color(ts.color.r,ts.color.g,ts.color.b,value);
	}
	
}
