/*
 * Records which dress-up items have been chosen, using one static bool per item, grouped by
 * category prefix. OnEnable puts every flag back to a fixed default each time the component is
 * enabled. Each press method then plays the puton clip through EffectMusicController.Instance,
 * shows goodSprite and sets its own flag to true. Because the flags are static, every instance and
 * any other script share one set of values. Nothing here ever sets a flag back to false except
 * OnEnable.
 */
using UnityEngine;

public class goodsmanager : MonoBehaviour
{
/// <summary>
/// Every press method activates this object, and none deactivates it, so after the first press it
/// stays shown until other code hides it.
/// </summary>
public GameObject goodSprite;
/// <summary>
/// The single clip handed to EffectMusicController.Instance.Play by every press method, whatever
/// category was pressed.
/// </summary>
public AudioClip puton;
	/// <summary>
	/// Static, so an OnEnable on any instance resets these for all instances and for any script
	/// that reads them.
	/// </summary>
	public static bool ishair1;
	public static bool ishair2;
	public static bool ishair3;
	public static bool ishair4;
	public static bool ishair5;
	public static bool ishair6;
	public static bool ishair7;
	public static bool ishair8;
	
	/// <summary>
	/// Set only by the presssy methods.
	/// </summary>
	public static bool issy1;
	public static bool issy2;
	public static bool issy3;
	public static bool issy4;
	public static bool issy5;
	public static bool issy6;
	public static bool issy7;
	public static bool issy8;
	
	/// <summary>
	/// Set only by the pressxia methods.
	/// </summary>
	public static bool isxia1;
	public static bool isxia2;
	public static bool isxia3;
	public static bool isxia4;
	public static bool isxia5;
	public static bool isxia6;
	public static bool isxia7;
	public static bool isxia8;
	
	/// <summary>
	/// Set only by the pressdr methods; isdr4 starts true after OnEnable.
	/// </summary>
	public static bool isdr1;
	public static bool isdr2;
	public static bool isdr3;
	public static bool isdr4;
	public static bool isdr5;
	public static bool isdr6;
	public static bool isdr7;
	public static bool isdr8;
	
	/// <summary>
	/// This group has nine flags and nine matching pressxz methods, one more than most groups.
	/// </summary>
	public static bool isxz1;
	public static bool isxz2;
	public static bool isxz3;
	public static bool isxz4;
	public static bool isxz5;
	public static bool isxz6;
	public static bool isxz7;
	public static bool isxz8;
	public static bool isxz9;
	
	/// <summary>
	/// Written by the pressor methods rather than methods named after the iso prefix; iso1 starts
	/// true.
	/// </summary>
	public static bool iso1;
	public static bool iso2;
	public static bool iso3;
	public static bool iso4;
	
	/// <summary>
	/// Written by the pressout methods, six in all.
	/// </summary>
	public static bool isoutfit1;
	public static bool isoutfit2;
	public static bool isoutfit3;
	public static bool isoutfit4;
	public static bool isoutfit5;
	public static bool isoutfit6;
	
	/// <summary>
	/// Set only by the presssock methods.
	/// </summary>
	public static bool issock1;
	public static bool issock2;
	public static bool issock3;
	public static bool issock4;
	public static bool issock5;
	public static bool issock6;
	public static bool issock7;
	public static bool issock8;


	/// <summary>
	/// Runs on every enable, not only the first, so disabling and re-enabling this component
	/// discards all selections made since and restores the defaults below.
	/// </summary>
	void OnEnable()
	{
		ishair1=false;
		ishair2=false;
		ishair3=false;
		ishair3=false;
		ishair4=false;
		// The defaults that start true are ishair5, isdr4, isxz4 and iso1; every other flag starts
		// false.
		ishair5=true;
		ishair6=false;
		ishair7=false;
		ishair8=false;
		
		issy1=false;
		issy2=false;
		issy3=false;
		issy4=false;
		issy5=false;
		issy6=false;
		issy7=false;
		issy8=false;
		
		isxia1=false;
		isxia2=false;
		isxia3=false;
		isxia4=false;
		isxia5=false;
		isxia6=false;
		isxia7=false;
		isxia8=false;
		
		isdr1=false;
		isdr2=false;
		isdr3=false;
		isdr4=true;
		isdr5=false;
		isdr6=false;
		isdr7=false;
		isdr8=false;
		
		isxz1=false;
		isxz2=false;
		isxz3=false;
		isxz4=true;
		isxz5=false;
		isxz6=false;
		isxz7=false;
		isxz8=false;
		isxz9=false;
		
		// Since iso1 is already true, pressor1 leaves the flags unchanged in effect and only adds
		// the sound and the sprite.
		iso1=true;
		iso2=false;
		iso3=false;
		iso4=false;
		
		isoutfit1=false;
		isoutfit2=false;
		isoutfit3=false;
		isoutfit4=false;
		isoutfit5=false;
		isoutfit6=false;
		
		issock1=false;
		issock2=false;
		issock3=false;
		issock4=false;
		issock5=false;
		issock6=false;
		issock7=false;
		issock8=false;
	}
	
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Every press method follows this order: sound, then sprite, then flag. If the Play call
	/// throws, the sprite and the flag stay as they were. No press method clears the other flags in
	/// its group, so after presshair1 both ishair1 and the default ishair5 are true.
	/// </summary>
	void presshair1()
	{
	EffectMusicController.Instance.Play(puton);
	
        goodSprite.SetActive (true);
		ishair1=true;
	}
	void presshair2()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		ishair2=true;
	}
	void presshair3()
	{
		EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		ishair3=true;
	}
	void presshair4()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		ishair4=true;
	}
	/// <summary>
	/// ishair5 is already true after OnEnable, so here only the sound and the sprite have a visible
	/// effect.
	/// </summary>
	void presshair5()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		ishair5=true;
	}
	void presshair6()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		ishair6=true;
	}
	void presshair7()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		ishair7=true;
	}
	void presshair8()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		ishair8=true;
	}
	
	/// <summary>
	/// Pressing the same item twice plays the clip twice, but the flag stays true and goodSprite
	/// stays active.
	/// </summary>
	void presssy1()
	{
		EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issy1=true;
	}
	void presssy2()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issy2=true;
	}
	void presssy3()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issy3=true;
	}
	void presssy4()
	{
		EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issy4=true;
	}
	void presssy5()
	{
		EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issy5=true;
	}
	void presssy6()
	{
		EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issy6=true;
	}
	void presssy7()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issy7=true;
	}
	void presssy8()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issy8=true;
	}
	
	/// <summary>
	/// These flags only ever go from false to true between enables, so a reader cannot tell which
	/// xia item was pressed most recently.
	/// </summary>
	void pressxia1()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxia1=true;
	}
	void pressxia2()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxia2=true;
	}
	void pressxia3()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxia3=true;
	}
	void pressxia4()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxia4=true;
	}
	void pressxia5()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxia5=true;
	}
	void pressxia6()
	{EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxia6=true;
	}
	void pressxia7()
	{EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxia7=true;
	}
	void pressxia8()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxia8=true;
	}
	
	void pressdr1()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isdr1=true;
	}
	void pressdr2()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isdr2=true;
	}
	void pressdr3()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isdr3=true;
	}
	/// <summary>
	/// isdr4 starts true, so this press repeats the default and only adds the sound and the sprite.
	/// </summary>
	void pressdr4()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isdr4=true;
	}
	void pressdr5()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isdr5=true;
	}
	void pressdr6()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isdr6=true;
	}
	void pressdr7()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isdr7=true;
	}
	void pressdr8()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isdr8=true;
	}
	
	/// <summary>
	/// Flags in this group pile up in the same way: after pressxz1, both isxz1 and the default
	/// isxz4 are true.
	/// </summary>
	void pressxz1()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz1=true;
	}
	void pressxz2()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz2=true;
	}
	void pressxz3()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz3=true;
	}
	void pressxz4()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz4=true;
	}
	void pressxz5()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz5=true;
	}
	void pressxz6()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz6=true;
	}
	void pressxz7()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz7=true;
	}
	void pressxz8()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz8=true;
	}
	/// <summary>
	/// isxz9 is the only ninth item flag in the class.
	/// </summary>
	void pressxz9()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isxz9=true;
	}
	
	/// <summary>
	/// These four methods set iso1 to iso4, the flags declared as iso rather than by a matching or
	/// prefix.
	/// </summary>
	void pressor1()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		iso1=true;
	}
	void pressor2()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		iso2=true;
	}
	void pressor3()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		iso3=true;
	}
	void pressor4()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		iso4=true;
	}
	
	/// <summary>
	/// These six methods set isoutfit1 to isoutfit6.
	/// </summary>
	void pressout1()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isoutfit1=true;
	}
	void pressout2()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isoutfit2=true;
	}
	void pressout3()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isoutfit3=true;
	}
	void pressout4()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isoutfit4=true;
	}
	void pressout5()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isoutfit5=true;
	}
	void pressout6()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		isoutfit6=true;
	}
	
	/// <summary>
	/// These eight methods set issock1 to issock8. Like every other group, the sock flags have no
	/// press method that clears them, so only OnEnable resets them.
	/// </summary>
	void presssock1()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issock1=true;
	}
	void presssock2()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issock2=true;
	}
	void presssock3()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issock3=true;
	}
	void presssock4()
	{EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issock4=true;
	}
	void presssock5()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issock5=true;
	}
	void presssock6()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issock6=true;
	}
	void presssock7()
	{
	EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issock7=true;
	}
	/// <summary>
	/// Identical to the other sock methods, apart from the Play call being written on the brace
	/// line.
	/// </summary>
	void presssock8()
	{EffectMusicController.Instance.Play(puton);
        goodSprite.SetActive (true);
		issock8=true;
	}
	
}
