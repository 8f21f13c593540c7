/*
 * Runs a dress-up screen. Each frame, Update reads the item-request flags that goodsmanager sets,
 * swaps the matching tk2d sprite on the character, moves it into place and clears the flag, so
 * each request is applied once. Category buttons call the Click methods, which record the chosen
 * category and show one item panel; coroutines flash the button art and slide the closet panel and
 * huanlan2 in or out. The static tanchu2 tracks whether the closet is out, and the coroutines and
 * the click handling in Update share it. The seedq, seesy and seeqz flags record whether a bottom,
 * a top or a dress is worn, so choosing a conflicting piece hides the other. Pressing OK makes
 * Update either show a tip or run the finishing effects, and replay clears the shared flags and
 * reloads scene 0.
 */
using UnityEngine;
using System.Collections;
public class showmanager : MonoBehaviour {
	public GameObject dresssprite;	//连衣裙
	public GameObject outfitsprite;	//外衣
	public GameObject hairsprite;	//发型

	public GameObject ornasprite;	//饰品
	public GameObject shoesprite;	//鞋子
	public GameObject skirtsprite;	//下装
	public GameObject uppersprite;	//上装

	public GameObject socksprite;	//袜子
	/// <summary>
	/// True while a bottom from the xia set is shown. When any dress request arrives, Update hides
	/// skirtsprite and clears this flag; the OK check also reads it together with seesy.
	/// </summary>
	public static bool seedq = false;
	/// <summary>
	/// True while an upper is shown. Any dress request hides uppersprite and clears this flag.
	/// </summary>
	public static bool seesy = false;
	/// <summary>
	/// True while a dress is shown. Any bottom or upper request hides dresssprite and clears this
	/// flag.
	/// </summary>
	public static bool seeqz = false;


	public GameObject game;
	public GameObject par1;
	public GameObject par2;
	/// <summary>
	/// Start resets this, and replay sets it true just before the scene reloads. Because it is
	/// static, the true value is still there after the reload.
	/// </summary>
	public static bool replaypressed = false;

	public GameObject setpic;
	public GameObject setbtn;
	public GameObject musicbtn;


	/// <summary>
	/// Records whether the settings popout is open. presssetting reads it to choose setpressin or
	/// setpressout, and those coroutines flip it only at their end.
	/// </summary>
	public static bool tanchu = false;
	/// <summary>
	/// True while closetgm sits at its open position (-100, -54.3) and false while it sits at
	/// (119.9, -40.3). tocloset, every category coroutine and the click branch in Update all read
	/// or write it.
	/// </summary>
	public static bool tanchu2 = false;
	/// <summary>
	/// Set when OK is pressed with only a top or only a bottom worn. While it is true, every
	/// left-area click hides the tip and re-enables the category buttons; only replay sets it back
	/// to false.
	/// </summary>
	public static bool showtip = false;
	/// <summary>
	/// pressOk sets this and Update acts on it. A left-area click while the tip is showing clears
	/// it.
	/// </summary>
	public static bool okpressed = false;

	/// <summary>
	/// Parent of all the closet buttons after Start, so moving this one transform slides the whole
	/// closet.
	/// </summary>
	public GameObject closetgm;


	public GameObject yifubtn;
	public GameObject yifubtnpic;
	public GameObject huanokbtn;
	public GameObject huanlan;
	public GameObject huanlan2;
	public GameObject faxingbtn;
	public GameObject lianyiqunbtn;
	public GameObject waitaobtn;
	public GameObject shangyibtn;
	public GameObject xiazhuangbtn;
	public GameObject wazibtn;
	public GameObject shoebtn;
	public GameObject shipinbtn;


	public GameObject ghair;
	public GameObject gdress;
	public GameObject goutfit;
	public GameObject gupper;
	public GameObject gxia;
	public GameObject gsock;
	public GameObject gshoes;
	public GameObject gornament;

	/// <summary>
	/// One flag per category, and each Click method sets its own. If any of them is true, a
	/// left-area click reopens the closet. Only OnEnable and replay clear them, so a chosen
	/// category stays counted.
	/// </summary>
	public static bool ishairpressed;
	public static bool isdresspressed;
	public static bool isoutfitpressed;
	public static bool isupperpressed;
	public static bool isxiazhuangpressed;
	public static bool issockpressed;
	public static bool isshoespressed;
	public static bool isornapressed;

	/// <summary>
	/// Goes true when the finishing effects appear. After that, a left-area click no longer reopens
	/// the closet.
	/// </summary>
	public bool showhint = false;

	/// <summary>
	/// Despite the name, this holds the mouse position converted to world coordinates by the main
	/// camera. Update refreshes it every frame before the click test reads it.
	/// </summary>
	public Vector3 InputScreenPosition;

	public GameObject faxinpic;
	public GameObject lianyiqunpic;
	public GameObject upperpic;
	public GameObject shipinpic;
	public GameObject outfitpic;
	public GameObject wazipic;
	public GameObject xiapic;
	public GameObject shoepic;

	public GameObject twinkleeye; //眨眼图片


	public GameObject tipsprite;
	public GameObject overhint;

	public GameObject cat;

	public GameObject redf;

	/// <summary>
	/// OnEnable switches off the BoxCollider on each of these eight objects.
	/// </summary>
	public GameObject xiazhuang1;
	public GameObject xiazhuang2;
	public GameObject xiazhuang3;
	public GameObject xiazhuang4;
	public GameObject xiazhuang5;
	public GameObject xiazhuang6;
	public GameObject xiazhuang7;
	public GameObject xiazhuang8;

	/// <summary>
	/// OnEnable runs before Start. Static fields keep their values across scene loads, so resetting
	/// the category flags here is what stops a reloaded scene from starting with a category already
	/// chosen. Not every static is reset here: tanchu2 and showtip are left for replay to clear.
	/// </summary>
	void OnEnable(){
		ghair.SetActive(false);
		gdress.SetActive (false);
		goutfit.SetActive (false);
		gupper.SetActive (false);
		gxia.SetActive (false);
		gsock.SetActive (false);
		gshoes.SetActive (false);
		gornament.SetActive (false);
		
		twinkleeye.SetActive (false);
		cat.SetActive (false);
		
		
		ishairpressed = false;
		isdresspressed = false;
		isoutfitpressed = false;
		isupperpressed = false;
		isxiazhuangpressed = false;
		issockpressed = false;
		isshoespressed = false;
		isornapressed = false;
		
		overhint.SetActive (false);
		showhint = false;
		xiazhuang1.GetComponent<BoxCollider> ().enabled = false;
		xiazhuang2.GetComponent<BoxCollider> ().enabled = false;
		xiazhuang3.GetComponent<BoxCollider> ().enabled = false;
		xiazhuang4.GetComponent<BoxCollider> ().enabled = false;
		xiazhuang5.GetComponent<BoxCollider> ().enabled = false;
		xiazhuang6.GetComponent<BoxCollider> ().enabled = false;
		xiazhuang7.GetComponent<BoxCollider> ().enabled = false;
		xiazhuang8.GetComponent<BoxCollider> ().enabled = false;
	}

	/// <summary>
	/// Resets the wear flags and replaypressed, and places musicbtn at x 231, the same spot
	/// setpressout uses for the closed settings state. Both par objects stay hidden until the
	/// finish branch in Update shows them.
	/// </summary>
	void Start () {
		musicbtn.transform.position = new Vector3(231f,-260f,-2f);
		seedq = false;
		seesy = false;
		seeqz = false;
		replaypressed = false;
		par1.SetActive(false);
		par2.SetActive(false);
		// Both par objects go on the "par" sorting layer, which sets their draw order against the
		// sprites.
		par1.renderer.sortingLayerName = "par";
		par2.renderer.sortingLayerName = "par";

		// With every closet button parented to closetgm, the single position change in tocloset,
		// in the category coroutines and in Update moves them all together.
		yifubtn.transform.parent = closetgm.transform;
		huanokbtn.transform.parent = closetgm.transform;
		faxingbtn.transform.parent = closetgm.transform;
		lianyiqunbtn.transform.parent = closetgm.transform;
		waitaobtn.transform.parent = closetgm.transform;
		shangyibtn.transform.parent = closetgm.transform;
		xiazhuangbtn.transform.parent = closetgm.transform;
		wazibtn.transform.parent = closetgm.transform;
		shoebtn.transform.parent = closetgm.transform;
		shipinbtn.transform.parent = closetgm.transform;

		// String-based StartCoroutine looks the method up by name, so renaming changeface breaks
		// it without a compile error. The same applies to every coroutine this class starts by
		// string.
		StartCoroutine ("changeface");
	}



	/// <summary>
	/// Loops for the life of the object. Random.Range with ints excludes the upper bound, so
	/// Range(2,3) always returns 2 and Range(0,2) returns 0 or 1. Every 2 seconds there is an even
	/// chance of showing twinkleeye for 0.5 s, which makes a blink after a 2.0 s or 2.5 s cycle.
	/// </summary>
	IEnumerator changeface(){
		while (true) {
			yield return new WaitForSeconds(Random.Range(2,3));
			switch(Random.Range(0,2)){
			case 0:
				twinkleeye.SetActive(false);
				break;
			case 1:
				twinkleeye.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				twinkleeye.SetActive(false);
				break;
			}
		}
	}
	/// <summary>
	/// Shows yifubtnpic's effect frame for 0.1 s between two 0.08 s pauses, so the closet moves
	/// 0.26 s after the press. When the closet is closed (tanchu2 false), it moves to (-100, -54.3)
	/// and tanchu2 is set; otherwise it moves back to (119.9, -40.3) and tanchu2 is cleared.
	/// </summary>
	IEnumerator tocloset(){
		yield return new WaitForSeconds(0.08f);
		yifubtnpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_huanzhuang_effect-hd");
		yield return new WaitForSeconds(0.1f);
		yifubtnpic.GetComponent<tk2dSlicedSprite>().SetSprite("M_huanzhuang-hd");
		yield return new WaitForSeconds(0.08f);

		if (!tanchu2) {
			closetgm.transform.position = new Vector3(-100.0f,-54.3f,-2.0f);
			tanchu2 = true;
			Debug.Log ("tantan");
		}else if(tanchu2){
			closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
			tanchu2 = false;
			Debug.Log("huihui");
		}

	}

	/// <summary>
	/// Button target. Running the flash as a coroutine spreads it over several frames instead of
	/// stalling Update.
	/// </summary>
	void pressCloset(){
		StartCoroutine ("tocloset");
	}


	/// <summary>
	/// Every category coroutine follows the same pattern: wait 0.08 s, flash its own button art for
	/// 0.1 s, wait 0.08 s, then close the closet, clear tanchu2 and slide huanlan2 in to x 209. The
	/// Click method that starts it has already switched the item panel, so the panel changes at
	/// once and the closet closes 0.26 s later.
	/// </summary>
	IEnumerator faxinclicked(){
		yield return new WaitForSeconds(0.08f);
		faxinpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_faxing_effect-hd");
		yield return new WaitForSeconds(0.1f);
		faxinpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_faxing-hd");
		yield return new WaitForSeconds(0.08f);

		closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
		tanchu2 = false;
		// huanlan2 enters at x 209. Update moves it back out to x 434.9 when a left-area click
		// reopens the closet.
		huanlan2.transform.position = new Vector3(209f,-40.3f,-4f);
		yield return new WaitForSeconds(0.08f);


	}

	/// <summary>
	/// Same sequence as faxinclicked, with lianyiqunpic as the flashing art.
	/// </summary>
	IEnumerator lianyiqunclicked(){
		yield return new WaitForSeconds(0.08f);
		lianyiqunpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_lianyiqun_effect-hd");
		yield return new WaitForSeconds(0.1f);
		lianyiqunpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_lianyiqun-hd");
		yield return new WaitForSeconds(0.08f);

		closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
		tanchu2 = false;
		huanlan2.transform.position = new Vector3(209f,-40.3f,-4f);
		yield return new WaitForSeconds(0.08f);

	}
	
	IEnumerator shangyiclicked(){
		yield return new WaitForSeconds(0.08f);
		upperpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_shangyi_effect-hd");
		yield return new WaitForSeconds(0.1f);
		upperpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_shangyi-hd");
		yield return new WaitForSeconds(0.08f);

		closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
		tanchu2 = false;
		huanlan2.transform.position = new Vector3(209f,-40.3f,-4f);
		yield return new WaitForSeconds(0.08f);

	}

	/// <summary>
	/// Ornament version of the pattern; Clickshiping starts it.
	/// </summary>
	IEnumerator shipinclicked(){
		yield return new WaitForSeconds(0.08f);
		shipinpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_shipin_effect-hd");
		yield return new WaitForSeconds(0.1f);
		shipinpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_shipin-hd");
		yield return new WaitForSeconds(0.08f);

		closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
		tanchu2 = false;
		huanlan2.transform.position = new Vector3(209f,-40.3f,-4f);
		yield return new WaitForSeconds(0.08f);
	}

	IEnumerator outfitclicked(){
		yield return new WaitForSeconds(0.08f);
		outfitpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_waitao_effect-hd");
		yield return new WaitForSeconds(0.1f);
		outfitpic.GetComponent<tk2dSlicedSprite>().SetSprite("D_waitao-hd");
		yield return new WaitForSeconds(0.08f);

		closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
		tanchu2 = false;
		huanlan2.transform.position = new Vector3(209f,-40.3f,-4f);
		yield return new WaitForSeconds(0.08f);

	}

	IEnumerator waziclicked(){
		yield return new WaitForSeconds(0.08f);
		wazipic.GetComponent<tk2dSlicedSprite>().SetSprite("D_wazi_effect-hd");
		yield return new WaitForSeconds(0.1f);
		wazipic.GetComponent<tk2dSlicedSprite>().SetSprite("D_wazi-hd");
		yield return new WaitForSeconds(0.08f);

		closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
		tanchu2 = false;
		huanlan2.transform.position = new Vector3(209f,-40.3f,-4f);
		yield return new WaitForSeconds(0.08f);

	}

	IEnumerator xiaclicked(){
		yield return new WaitForSeconds(0.08f);
		xiapic.GetComponent<tk2dSlicedSprite>().SetSprite("D_xiazhuang_effect-hd");
		yield return new WaitForSeconds(0.1f);
		xiapic.GetComponent<tk2dSlicedSprite>().SetSprite("D_xiazhuang-hd");
		yield return new WaitForSeconds(0.08f);

		closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
		tanchu2 = false;
		huanlan2.transform.position = new Vector3(209f,-40.3f,-4f);
		yield return new WaitForSeconds(0.08f);

	}

	/// <summary>
	/// Shoe version of the pattern. Clickxiezi starts it under the name "xieziclicked", and that
	/// string must match this method's name.
	/// </summary>
	IEnumerator xieziclicked(){
		yield return new WaitForSeconds(0.08f);
		shoepic.GetComponent<tk2dSlicedSprite>().SetSprite("D_xiezi_effect-hd");
		yield return new WaitForSeconds(0.1f);
		shoepic.GetComponent<tk2dSlicedSprite>().SetSprite("D_xiezi-hd");
		yield return new WaitForSeconds(0.08f);

		closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
		tanchu2 = false;
		huanlan2.transform.position = new Vector3(209f,-40.3f,-4f);
		yield return new WaitForSeconds(0.08f);

	}

	/// <summary>
	/// Each Click method starts its coroutine, sets its own pressed flag and leaves only its own g
	/// panel active, so exactly one panel shows afterwards. Flags set by earlier clicks stay true.
	/// </summary>
	void Clickfaxin(){
		StartCoroutine ("faxinclicked");
		ishairpressed = true;
		ghair.SetActive (true);
		gdress.SetActive (false);
		goutfit.SetActive (false);
		gupper.SetActive (false);
		gxia.SetActive (false);
		gsock.SetActive (false);
		gshoes.SetActive (false);
		gornament.SetActive (false);


	}

	void Clicklianyiqun(){
		StartCoroutine ("lianyiqunclicked");
		isdresspressed = true;
		ghair.SetActive (false);
		gdress.SetActive (true);
		goutfit.SetActive (false);
		gupper.SetActive (false);
		gxia.SetActive (false);
		gsock.SetActive (false);
		gshoes.SetActive (false);
		gornament.SetActive (false);

	}

	void Clickshangyi(){
		StartCoroutine ("shangyiclicked");
		isupperpressed = true;
		ghair.SetActive (false);
		gdress.SetActive (false);
		goutfit.SetActive (false);
		gupper.SetActive (true);
		gxia.SetActive (false);
		gsock.SetActive (false);
		gshoes.SetActive (false);
		gornament.SetActive (false);

	}

	/// <summary>
	/// Sets isornapressed and shows gornament.
	/// </summary>
	void Clickshiping(){
		StartCoroutine ("shipinclicked");
		isornapressed = true;
		ghair.SetActive (false);
		gdress.SetActive (false);
		goutfit.SetActive (false);
		gupper.SetActive (false);
		gxia.SetActive (false);
		gsock.SetActive (false);
		gshoes.SetActive (false);
		gornament.SetActive (true);

	}

	void Clickwaitao(){
		StartCoroutine ("outfitclicked");
		isoutfitpressed = true;
		ghair.SetActive (false);
		gdress.SetActive (false);
		goutfit.SetActive (true);
		gupper.SetActive (false);
		gxia.SetActive (false);
		gsock.SetActive (false);
		gshoes.SetActive (false);
		gornament.SetActive (false);

	}

	void Clickwazi(){
		StartCoroutine ("waziclicked");
		issockpressed = true;
		ghair.SetActive (false);
		gdress.SetActive (false);
		goutfit.SetActive (false);
		gupper.SetActive (false);
		gxia.SetActive (false);
		gsock.SetActive (true);
		gshoes.SetActive (false);
		gornament.SetActive (false);

	}

	/// <summary>
	/// Sets isxiazhuangpressed and shows gxia.
	/// </summary>
	void Clickxiazhuang(){
		StartCoroutine ("xiaclicked");
		isxiazhuangpressed = true;
		ghair.SetActive (false);
		gdress.SetActive (false);
		goutfit.SetActive (false);
		gupper.SetActive (false);
		gxia.SetActive (true);
		gsock.SetActive (false);
		gshoes.SetActive (false);
		gornament.SetActive (false);

	}

	void Clickxiezi(){
		StartCoroutine ("xieziclicked");
		isshoespressed = true;
		ghair.SetActive (false);
		gdress.SetActive (false);
		goutfit.SetActive (false);
		gupper.SetActive (false);
		gxia.SetActive (false);
		gsock.SetActive (false);
		gshoes.SetActive (true);
		gornament.SetActive (false);

	}
	// Update is called once per frame
	void Update () {
		// Turns redf by 2 degrees clockwise each frame, so its speed depends on the frame rate: at
		// 60 fps that is 120 degrees per second.
		redf.transform.Rotate (0, 0, -2);
		InputScreenPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Only a press with world x between -320 and 98 is handled here. The press either closes
		// an open closet or, when the closet is closed and a category has been chosen, moves
		// huanlan2 out and reopens the closet, unless the finish hint is up.
		if (Input.GetMouseButtonDown (0) && InputScreenPosition.x <= 98f && InputScreenPosition.x >= -320) {
			
			// The two conditions are opposites, so a single press never both closes and reopens
			// the closet. Clearing tanchu2 here does not lead into the reopen branch in the same
			// frame.
			if (tanchu2) {
				closetgm.transform.position = new Vector3(119.9f,-40.3f,-2.0f);
				tanchu2 = false;
				Debug.Log ("hihi");
			} else if (!tanchu2) {

				if(ishairpressed||isshoespressed||isupperpressed||isdresspressed||issockpressed||isxiazhuangpressed||isornapressed||isoutfitpressed){
					huanlan2.transform.position = new Vector3(434.9f,-40.3f,-4f);
					if(!showhint){
						closetgm.transform.position = new Vector3(-100.0f,-54.3f,-2.0f);
						tanchu2 = true;
					}
				}
			}

			// Example: OK pressed with only an upper worn sets showtip. The next left-area press
			// hides tipsprite, clears okpressed so the OK branch stops running, and turns the
			// category buttons' colliders back on.
			if(showtip){
				tipsprite.SetActive (false);
				okpressed = false;
				faxingbtn.GetComponent<BoxCollider> ().enabled = true;
				lianyiqunbtn.GetComponent<BoxCollider> ().enabled = true;
				waitaobtn.GetComponent<BoxCollider> ().enabled = true;
				shangyibtn.GetComponent<BoxCollider> ().enabled = true;
				xiazhuangbtn.GetComponent<BoxCollider> ().enabled = true;
				wazibtn.GetComponent<BoxCollider> ().enabled = true;
				shoebtn.GetComponent<BoxCollider> ().enabled = true;
				shipinbtn.GetComponent<BoxCollider> ().enabled = true;

				Debug.Log("tip gone");
			}

		}
		// The three hide checks must run before the apply blocks below, because those blocks clear
		// goodsmanager's request flags; placed after them, a check would never see a request.
		// Example: a bottom is worn (seedq) and isdr2 arrives. This check hides skirtsprite and
		// clears seedq, then the isdr2 block shows dress_2 and sets seeqz.
		if (seedq) {
			if(goodsmanager.isdr1||goodsmanager.isdr2||goodsmanager.isdr3||goodsmanager.isdr4||goodsmanager.isdr5||goodsmanager.isdr6||goodsmanager.isdr7||goodsmanager.isdr8){
				skirtsprite.SetActive(false);
				seedq = false;
			}
		}
		if (seesy) {
			if(goodsmanager.isdr1||goodsmanager.isdr2||goodsmanager.isdr3||goodsmanager.isdr4||goodsmanager.isdr5||goodsmanager.isdr6||goodsmanager.isdr7||goodsmanager.isdr8){
				uppersprite.SetActive(false);
				seesy = false;
			}
		}
		if (seeqz) {
			// A worn dress gives way to any bottom or any upper request.
			if(goodsmanager.isxia1||goodsmanager.isxia2||goodsmanager.isxia3||goodsmanager.isxia4||goodsmanager.isxia5||goodsmanager.isxia6||goodsmanager.isxia7||goodsmanager.isxia8||goodsmanager.issy1||goodsmanager.issy2||goodsmanager.issy3||goodsmanager.issy4||goodsmanager.issy5||goodsmanager.issy6||goodsmanager.issy7||goodsmanager.issy8){
				dresssprite.SetActive(false);
				seeqz = false;
			}
		}
		// Each block handles one goodsmanager request flag: it sets the sprite by name, places it,
		// resets its scale and clears the flag, so the request applies once. If several flags of
		// one kind are set in the same frame, every block runs in order and the last one's sprite
		// and position remain.
		if (goodsmanager.ishair1) {
			hairsprite.GetComponent<tk2dSprite> ().SetSprite ("hair_1");
			hairsprite.transform.position = new Vector3 (-146.7f,265f,-4f);
			hairsprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.ishair1 = false;
		}
		if (goodsmanager.ishair2) {
			hairsprite.GetComponent<tk2dSprite> ().SetSprite ("hair_2");
			hairsprite.transform.position = new Vector3 (-146.7f,265f,-4f);
			hairsprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.ishair2 = false;
		}
		if (goodsmanager.ishair3) {
			hairsprite.GetComponent<tk2dSprite> ().SetSprite ("hair_3");
			hairsprite.transform.position = new Vector3 (-146.7f,265f,-4f);
			hairsprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.ishair3 = false;
		}
		if (goodsmanager.ishair4) {
			hairsprite.GetComponent<tk2dSprite> ().SetSprite ("hair_4");
			hairsprite.transform.position = new Vector3 (-146.7f,265f,-4f);
			hairsprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.ishair4 = false;
		}
		if (goodsmanager.ishair5) {
			hairsprite.GetComponent<tk2dSprite> ().SetSprite ("hair_5");
			hairsprite.transform.position = new Vector3 (-146.7f,265f,-4f);
			hairsprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.ishair5 = false;
		}
		if (goodsmanager.ishair6) {
			hairsprite.GetComponent<tk2dSprite> ().SetSprite ("hair_6");
			hairsprite.transform.position = new Vector3 (-146.7f,265f,-4f);
			hairsprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.ishair6 = false;
		}
		if (goodsmanager.ishair7) {
			hairsprite.GetComponent<tk2dSprite> ().SetSprite ("hair_7");
			hairsprite.transform.position = new Vector3 (-146.7f,265f,-4f);
			hairsprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.ishair7 = false;
		}
		if (goodsmanager.ishair8) {
			hairsprite.GetComponent<tk2dSprite> ().SetSprite ("hair_8");
			hairsprite.transform.position = new Vector3 (-146.7f,265f,-4f);
			hairsprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.ishair8 = false;
		}
		// Uppers 1–4 are placed at (-112.3, -9.8) and uppers 5–8 at (-136.2, 101.3). Each block
		// also reactivates uppersprite, which a dress may have hidden, and sets seesy.
		if (goodsmanager.issy1) {
			uppersprite.SetActive(true);
			uppersprite.GetComponent<tk2dSprite> ().SetSprite ("upper_1");
			uppersprite.transform.position = new Vector3 (-112.3f,-9.8f,-3f);
			uppersprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.issy1 = false;
			
			seesy=true;
		}
		if (goodsmanager.issy2) {
			uppersprite.SetActive(true);
			uppersprite.GetComponent<tk2dSprite> ().SetSprite ("upper_2");
			uppersprite.transform.position = new Vector3 (-112.3f,-9.8f,-3f);
			uppersprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.issy2 = false;
			seesy=true;
		}
		if (goodsmanager.issy3) {
			uppersprite.SetActive(true);
			uppersprite.GetComponent<tk2dSprite> ().SetSprite ("upper_3");
			uppersprite.transform.position = new Vector3 (-112.3f,-9.8f,-3f);
			uppersprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.issy3 = false;
			seesy=true;
		}
		if (goodsmanager.issy4) {
			uppersprite.SetActive(true);
			uppersprite.GetComponent<tk2dSprite> ().SetSprite ("upper_4");
			uppersprite.transform.position = new Vector3 (-112.3f,-9.8f,-3f);
			uppersprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.issy4 = false;
			seesy=true;
		}
		if (goodsmanager.issy5) {
			uppersprite.SetActive(true);
			uppersprite.GetComponent<tk2dSprite> ().SetSprite ("upper_5");
			uppersprite.transform.position = new Vector3 (-136.2f,101.3f,-3f);
			uppersprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.issy5 = false;
			seesy=true;
		}
		if (goodsmanager.issy6) {
			uppersprite.SetActive(true);
			uppersprite.GetComponent<tk2dSprite> ().SetSprite ("upper_6");
			uppersprite.transform.position = new Vector3 (-136.2f,101.3f,-3f);
			uppersprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.issy6 = false;
			seesy=true;
		}
		if (goodsmanager.issy7) {
			uppersprite.SetActive(true);
			uppersprite.GetComponent<tk2dSprite> ().SetSprite ("upper_7");
			uppersprite.transform.position = new Vector3 (-136.2f,101.3f,-3f);
			uppersprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.issy7 = false;
			seesy=true;
		}
		if (goodsmanager.issy8) {
			uppersprite.SetActive(true);
			uppersprite.GetComponent<tk2dSprite> ().SetSprite ("upper_8");
			uppersprite.transform.position = new Vector3 (-136.2f,101.3f,-3f);
			uppersprite.transform.localScale = new Vector3 (1, 1, 1);
			goodsmanager.issy8 = false;
			seesy=true;
		}
		// Bottoms reactivate skirtsprite and set seedq. Their positions differ per item; for
		// example, xia_3 sits at y -195.8 while xia_1 sits at y -13.2.
		if (goodsmanager.isxia1) {
			skirtsprite.SetActive(true);
			skirtsprite.GetComponent<tk2dSprite>().SetSprite("xia_1");
			skirtsprite.transform.position = new Vector3(-107.2f,-13.2f,-3f);
			skirtsprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isxia1 = false;
			seedq = true;
		}
		if (goodsmanager.isxia2) {
			skirtsprite.SetActive(true);
			skirtsprite.GetComponent<tk2dSprite>().SetSprite("xia_2");
			skirtsprite.transform.position = new Vector3(-107.2f,-13.2f,-3f);
			skirtsprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isxia2 = false;
			seedq = true;
		}
		if (goodsmanager.isxia3) {
			skirtsprite.SetActive(true);
			skirtsprite.GetComponent<tk2dSprite>().SetSprite("xia_3");
			skirtsprite.transform.position = new Vector3(-111.5f,-195.8f,-3f);
			skirtsprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isxia3 = false;
			seedq = true;
		}
		if (goodsmanager.isxia4) {
			skirtsprite.SetActive(true);
			skirtsprite.GetComponent<tk2dSprite>().SetSprite("xia_4");
			skirtsprite.transform.position = new Vector3(-111.5f,-190.5f,-3f);
			skirtsprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isxia4 = false;
			seedq = true;
		}
		if (goodsmanager.isxia5) {
			skirtsprite.SetActive(true);
			skirtsprite.GetComponent<tk2dSprite>().SetSprite("xia_5");
			skirtsprite.transform.position = new Vector3(-105.6f,-16.4f,-3f);
			skirtsprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isxia5 = false;
			seedq = true;
		}
		if (goodsmanager.isxia6) {
			skirtsprite.SetActive(true);
			skirtsprite.GetComponent<tk2dSprite>().SetSprite("xia_6");
			skirtsprite.transform.position = new Vector3(-105.6f,-16.4f,-3f);
			skirtsprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isxia6 = false;
			seedq = true;
		}
		if (goodsmanager.isxia7) {
			skirtsprite.SetActive(true);
			skirtsprite.GetComponent<tk2dSprite>().SetSprite("xia_7");
			skirtsprite.transform.position = new Vector3(-112.5f,-191.7f,-3f);
			skirtsprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isxia7 = false;
			seedq = true;
		}
		if (goodsmanager.isxia8) {
			skirtsprite.SetActive(true);
			skirtsprite.GetComponent<tk2dSprite>().SetSprite("xia_8");
			skirtsprite.transform.position = new Vector3(-112.5f,-191.7f,-3f);
			skirtsprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isxia8 = false;
			seedq = true;
		}
		// Dresses reactivate dresssprite and set seeqz, which a later bottom or upper request then
		// uses to hide the dress.
		if (goodsmanager.isdr1) {
			dresssprite.SetActive(true);
			dresssprite.GetComponent<tk2dSprite>().SetSprite("dress_1");
			dresssprite.transform.position = new Vector3(-108.9f,57.8f,-3f);
			dresssprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isdr1 = false;
			seeqz = true;
		}
		if (goodsmanager.isdr2) {
			dresssprite.SetActive(true);
			dresssprite.GetComponent<tk2dSprite>().SetSprite("dress_2");
			dresssprite.transform.position = new Vector3(-108.9f,57.8f,-3f);
			dresssprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isdr2 = false;
			seeqz = true;
		}
		if (goodsmanager.isdr3) {
			dresssprite.SetActive(true);
			dresssprite.GetComponent<tk2dSprite>().SetSprite("dress_3");
			dresssprite.transform.position = new Vector3(-108.9f,57.8f,-3f);
			dresssprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isdr3 = false;
			seeqz = true;
		}
		if (goodsmanager.isdr4) {
			dresssprite.SetActive(true);
			dresssprite.GetComponent<tk2dSprite>().SetSprite("dress_4");
			dresssprite.transform.position = new Vector3(-108.9f,57.8f,-3f);
			dresssprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isdr4 = false;
			seeqz = true;
		}
		if (goodsmanager.isdr5) {
			dresssprite.SetActive(true);
			dresssprite.GetComponent<tk2dSprite>().SetSprite("dress_5");
			dresssprite.transform.position = new Vector3(-108.9f,-59.0f,-3f);
			dresssprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isdr5 = false;
			seeqz = true;
		}
		if (goodsmanager.isdr6) {
			dresssprite.SetActive(true);
			dresssprite.GetComponent<tk2dSprite>().SetSprite("dress_6");
			dresssprite.transform.position = new Vector3(-175.4f,-115.6f,-3f);
			dresssprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isdr6 = false;
			seeqz = true;
		}	
		if (goodsmanager.isdr7) {
			dresssprite.SetActive(true);
			dresssprite.GetComponent<tk2dSprite>().SetSprite("dress_7");
			dresssprite.transform.position = new Vector3(-108.2f,58.4f,-3f);
			dresssprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isdr7 = false;
			seeqz = true;
		}	
		if (goodsmanager.isdr8) {
			dresssprite.SetActive(true);
			dresssprite.GetComponent<tk2dSprite>().SetSprite("dress_8");
			dresssprite.transform.position = new Vector3(-109.4f,-57.8f,-3f);
			dresssprite.transform.localScale = new Vector3(1,1,1);
			goodsmanager.isdr8 = false;
			seeqz = true;
		}	

		// Outfits work as a toggle. Choosing the outfit already shown moves it between its spot
		// and x 800, the parked position; choosing a different outfit activates the sprite and
		// places it. The x test compares exactly against the literal, so the on-screen x in the
		// check must match the x written in the placement lines.
		if (goodsmanager.isoutfit1) {
			// This compares against the tk2d sprite's current definition name, which SetSprite in
			// the other branch assigns.
			if(outfitsprite.GetComponent<tk2dSprite>().CurrentSprite.name=="outfit_1"){
				if(outfitsprite.transform.position.x==-133.3f){
					outfitsprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(outfitsprite.transform.position.x==800f){
					outfitsprite.transform.position = new Vector3(-133.3f,115.6f,-3f);
				}
				
				goodsmanager.isoutfit1 = false;
			}else{
				outfitsprite.SetActive(true);
				outfitsprite.GetComponent<tk2dSprite>().SetSprite("outfit_1");
				outfitsprite.transform.position = new Vector3(-133.3f,115.6f,-3f);
				outfitsprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.isoutfit1 = false;
			}
			
		}	
		
		if (goodsmanager.isoutfit2) {
			if(outfitsprite.GetComponent<tk2dSprite>().CurrentSprite.name=="outfit_2"){
				if(outfitsprite.transform.position.x==-133.3f){
					outfitsprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(outfitsprite.transform.position.x==800f){
					outfitsprite.transform.position = new Vector3(-133.3f,115.6f,-3f);
				}
				
				goodsmanager.isoutfit2 = false;
			}else{
				outfitsprite.SetActive(true);
				outfitsprite.GetComponent<tk2dSprite>().SetSprite("outfit_2");
				outfitsprite.transform.position = new Vector3(-133.3f,115.6f,-3f);
				outfitsprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.isoutfit2 = false;
			}
		}
		if (goodsmanager.isoutfit3) {
			if(outfitsprite.GetComponent<tk2dSprite>().CurrentSprite.name=="outfit_3"){
				if(outfitsprite.transform.position.x==-133.3f){
					outfitsprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(outfitsprite.transform.position.x==800f){
					outfitsprite.transform.position = new Vector3(-133.3f,115.6f,-3f);
				}
				
				goodsmanager.isoutfit3 = false;
			}else{
				outfitsprite.SetActive(true);
				outfitsprite.GetComponent<tk2dSprite>().SetSprite("outfit_3");
				outfitsprite.transform.position = new Vector3(-133.3f,115.6f,-3f);
				outfitsprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.isoutfit3 = false;
			}
		}
		if (goodsmanager.isoutfit4) {
			if(outfitsprite.GetComponent<tk2dSprite>().CurrentSprite.name=="outfit_4"){
				if(outfitsprite.transform.position.x==-133.3f){
					outfitsprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(outfitsprite.transform.position.x==800f){
					outfitsprite.transform.position = new Vector3(-133.3f,115.6f,-3f);
				}
				
				goodsmanager.isoutfit4 = false;
			}else{
				outfitsprite.SetActive(true);
				outfitsprite.GetComponent<tk2dSprite>().SetSprite("outfit_4");
				outfitsprite.transform.position = new Vector3(-133.3f,115.6f,-3f);
				outfitsprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.isoutfit4 = false;
			}
		}
		if (goodsmanager.isoutfit5) {
			if(outfitsprite.GetComponent<tk2dSprite>().CurrentSprite.name=="outfit_5"){
				// Outfit 5 is placed at (-133.2, 42.5) and parks at (800, 115.6). The check uses
				// -133.2 so that it matches the placement.
				if(outfitsprite.transform.position.x==-133.2f){
					outfitsprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(outfitsprite.transform.position.x==800f){
					outfitsprite.transform.position = new Vector3(-133.2f,42.5f,-3f);
				}
				
				goodsmanager.isoutfit5 = false;
			}else{
				outfitsprite.SetActive(true);
				outfitsprite.GetComponent<tk2dSprite>().SetSprite("outfit_5");
				outfitsprite.transform.position = new Vector3(-133.2f,42.5f,-3f);
				outfitsprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.isoutfit5 = false;
			}
		}
		if (goodsmanager.isoutfit6) {
			if(outfitsprite.GetComponent<tk2dSprite>().CurrentSprite.name=="outfit_6"){
				if(outfitsprite.transform.position.x==-138.6f){
					outfitsprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(outfitsprite.transform.position.x==800f){
					outfitsprite.transform.position = new Vector3(-138.6f,155.9f,-3f);
				}
				
				goodsmanager.isoutfit6 = false;
			}else{
				outfitsprite.SetActive(true);
				outfitsprite.GetComponent<tk2dSprite>().SetSprite("outfit_6");
				outfitsprite.transform.position = new Vector3(-138.6f,155.9f,-3f);
				outfitsprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.isoutfit6 = false;
			}
		}
		// Socks use the same toggle, with x 800 as the parked spot. The new-item branch does not
		// call SetActive, so socksprite has to be active already for a new sock to show.
		if (goodsmanager.issock1) {
			if(socksprite.GetComponent<tk2dSprite>().CurrentSprite.name=="sock_1"){
				if(socksprite.transform.position.x==-148.1f){
					socksprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(socksprite.transform.position.x==800f){
					socksprite.transform.position = new Vector3(-148.1f,-354.4f,-3f);
				}
				
				goodsmanager.issock1 = false;
			}else{
				socksprite.GetComponent<tk2dSprite>().SetSprite("sock_1");
				socksprite.transform.position = new Vector3(-148.1f,-354.4f,-3f);
				socksprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.issock1 = false;
			}
		
		}	
		if (goodsmanager.issock2) {
			if(socksprite.GetComponent<tk2dSprite>().CurrentSprite.name=="sock_2"){
				if(socksprite.transform.position.x==-139.2f){
					socksprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(socksprite.transform.position.x==800f){
					socksprite.transform.position = new Vector3(-139.2f,-284.9f,-3f);
				}
				
				goodsmanager.issock2 = false;
			}else{
				socksprite.GetComponent<tk2dSprite>().SetSprite("sock_2");
				socksprite.transform.position = new Vector3(-139.2f,-284.9f,-3f);
				socksprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.issock2 = false;
			}
		}
		if (goodsmanager.issock3) {
			if(socksprite.GetComponent<tk2dSprite>().CurrentSprite.name=="sock_3"){
				if(socksprite.transform.position.x==-142.1f){
					socksprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(socksprite.transform.position.x==800f){
					socksprite.transform.position = new Vector3(-142.1f,-189.5f,-3f);
				}
				
				goodsmanager.issock3 = false;
			}else{
				socksprite.GetComponent<tk2dSprite>().SetSprite("sock_3");
				socksprite.transform.position = new Vector3(-142.1f,-189.5f,-3f);
				socksprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.issock3 = false;
			}
		}
		if (goodsmanager.issock4) {
			if(socksprite.GetComponent<tk2dSprite>().CurrentSprite.name=="sock_4"){
				if(socksprite.transform.position.x==-140.2f){
					socksprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(socksprite.transform.position.x==800f){
					socksprite.transform.position = new Vector3(-140.2f,-284.0f,-3f);
				}
				
				goodsmanager.issock4 = false;
			}else{
				socksprite.GetComponent<tk2dSprite>().SetSprite("sock_4");
				socksprite.transform.position = new Vector3(-140.2f,-284.0f,-3f);
				socksprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.issock4 = false;
			}
		}
		if (goodsmanager.issock5) {
			if(socksprite.GetComponent<tk2dSprite>().CurrentSprite.name=="sock_5"){
				if(socksprite.transform.position.x==-147.3f){
					socksprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(socksprite.transform.position.x==800f){
					socksprite.transform.position = new Vector3(-147.3f,-353.6f,-3f);
				}
				
				goodsmanager.issock5 = false;
			}else{
				socksprite.GetComponent<tk2dSprite>().SetSprite("sock_5");
				socksprite.transform.position = new Vector3(-147.3f,-353.6f,-3f);
				socksprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.issock5 = false;
			}
		}
		if (goodsmanager.issock6) {
			if(socksprite.GetComponent<tk2dSprite>().CurrentSprite.name=="sock_6"){
				if(socksprite.transform.position.x==-138.7f){
					socksprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(socksprite.transform.position.x==800f){
					socksprite.transform.position = new Vector3(-138.7f,-284.4f,-3f);
				}
				
				goodsmanager.issock6 = false;
			}else{
				socksprite.GetComponent<tk2dSprite>().SetSprite("sock_6");
				socksprite.transform.position = new Vector3(-138.7f,-284.4f,-3f);
				socksprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.issock6 = false;
			}
		}
		if (goodsmanager.issock7) {
			if(socksprite.GetComponent<tk2dSprite>().CurrentSprite.name=="sock_7"){
				if(socksprite.transform.position.x==-147.5f){
					socksprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(socksprite.transform.position.x==800f){
					socksprite.transform.position = new Vector3(-147.5f,-354.3f,-3f);
				}
				
				goodsmanager.issock7 = false;
			}else{
				socksprite.GetComponent<tk2dSprite>().SetSprite("sock_7");
				socksprite.transform.position = new Vector3(-147.5f,-354.3f,-3f);
				socksprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.issock7 = false;
			}
		}
		if (goodsmanager.issock8) {
			if(socksprite.GetComponent<tk2dSprite>().CurrentSprite.name=="sock_8"){
				if(socksprite.transform.position.x==-147.5f){
					socksprite.transform.position = new Vector3(800f,115.6f,-3f);
				}else if(socksprite.transform.position.x==800f){
					socksprite.transform.position = new Vector3(-147.5f,-354.3f,-3f);
				}
				
				goodsmanager.issock8 = false;
			}else{
				socksprite.GetComponent<tk2dSprite>().SetSprite("sock_8");
				Debug.Log(socksprite.transform.position);
				socksprite.transform.position = new Vector3(-147.5f,-354.3f,-3f);
				socksprite.transform.localScale = new Vector3(1,1,1);
				goodsmanager.issock8 = false;
			}
		}

		// Shoes have no toggle and no SetActive call; a request only swaps the sprite and moves
		// it. Shoes 5–8 all sit at (-153.1, -387.6).
		if (goodsmanager.isxz1) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_1");
			shoesprite.transform.position = new Vector3(-142.3f,-320.9f,-3f);
			goodsmanager.isxz1 = false;
		}
		if (goodsmanager.isxz2) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_2");
			shoesprite.transform.position = new Vector3(-152.0f,-385.7f,-3f);
			goodsmanager.isxz2 = false;
		}
		if (goodsmanager.isxz3) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_3");
			shoesprite.transform.position = new Vector3(-142.0f,-320.6f,-3f);
			goodsmanager.isxz3 = false;
		}
		if (goodsmanager.isxz4) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_4");
			shoesprite.transform.position = new Vector3(-153.1f,-385.8f,-3f);
			goodsmanager.isxz4 = false;
		}
		if (goodsmanager.isxz5) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_5");
			shoesprite.transform.position = new Vector3(-153.1f,-387.6f,-3f);
			goodsmanager.isxz5 = false;
		}
		if (goodsmanager.isxz6) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_6");
			Debug.Log(shoesprite.transform.position);
			shoesprite.transform.position = new Vector3(-153.1f,-387.6f,-3f);
			goodsmanager.isxz6 = false;
		}
		if (goodsmanager.isxz7) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_7");
			Debug.Log(shoesprite.transform.position);
			shoesprite.transform.position = new Vector3(-153.1f,-387.6f,-3f);
			goodsmanager.isxz7 = false;
		}
		if (goodsmanager.isxz8) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_8");
			Debug.Log(shoesprite.transform.position);
			shoesprite.transform.position = new Vector3(-153.1f,-387.6f,-3f);
			goodsmanager.isxz8 = false;
		}
		if (goodsmanager.isxz9) {
			shoesprite.GetComponent<tk2dSprite> ().SetSprite ("shoe_9");
			shoesprite.transform.position = new Vector3(-143.3f,-322.9f,-3f);
			goodsmanager.isxz9 = false;
		}

		// Ornaments are all placed at (-135.6, 220) with z -5, a smaller z than any other piece
		// positioned here.
		if (goodsmanager.iso1) {
			ornasprite.GetComponent<tk2dSprite> ().SetSprite ("or_1");
			ornasprite.transform.position = new Vector3(-135.6f,220f,-5f);
			goodsmanager.iso1 = false;
		}
		if (goodsmanager.iso2) {
			ornasprite.GetComponent<tk2dSprite> ().SetSprite ("or_2");
			ornasprite.transform.position = new Vector3(-135.6f,220f,-5f);
			goodsmanager.iso2 = false;
		}
		if (goodsmanager.iso3) {
			ornasprite.GetComponent<tk2dSprite> ().SetSprite ("or_3");
			ornasprite.transform.position = new Vector3(-135.6f,220f,-5f);
			goodsmanager.iso3 = false;
		}
		if (goodsmanager.iso4) {
			ornasprite.GetComponent<tk2dSprite> ().SetSprite ("or_4");
			ornasprite.transform.position = new Vector3(-135.6f,220f,-5f);
			goodsmanager.iso4 = false;
		}

		// Neither branch clears okpressed, so this block runs every frame until a tip-dismissing
		// press or replay clears it.
		if(okpressed){
			
			// The tip shows when exactly one of bottom and upper is worn. A bottom alone or an
			// upper alone shows the tip; both, or neither (for example a dress, which clears
			// both), leads to the finish.
			if (seedq && !seesy || seesy && !seedq) {
				tipsprite.SetActive(true);
				Debug.Log("lululu");
				showtip = true;
			} else {
				// The finish shows the par effects, overhint and the cat, and sets showhint so
				// that presses stop reopening the closet. It also disables the colliders on the
				// settings, closet and OK buttons, which nothing here re-enables.
				par1.SetActive (true);
				par2.SetActive (true);
				overhint.SetActive (true);
				showhint = true;
				cat.SetActive (true);
				setbtn.GetComponent<BoxCollider> ().enabled = false;
				yifubtn.GetComponent<BoxCollider> ().enabled = false;
				huanokbtn.GetComponent<BoxCollider> ().enabled = false;
			}
			// The category buttons are disabled in both branches, and only the tip-dismiss path
			// turns them back on.
			faxingbtn.GetComponent<BoxCollider> ().enabled = false;
			lianyiqunbtn.GetComponent<BoxCollider> ().enabled = false;
			waitaobtn.GetComponent<BoxCollider> ().enabled = false;
			shangyibtn.GetComponent<BoxCollider> ().enabled = false;
			xiazhuangbtn.GetComponent<BoxCollider> ().enabled = false;
			wazibtn.GetComponent<BoxCollider> ().enabled = false;
			shoebtn.GetComponent<BoxCollider> ().enabled = false;
			shipinbtn.GetComponent<BoxCollider> ().enabled = false;
		}
	}

	/// <summary>
	/// Clears the category, request and wear flags, since they are static and would outlive the
	/// reload. Request flags left true here (hair 5–8, dress 4, shoe 4, ornament 1) are applied by
	/// Update once the reloaded scene runs. The hair blocks run in order, so hair_8 is the one left
	/// showing.
	/// </summary>
	void replay(){
		ishairpressed = false;
		isdresspressed = false;
		isoutfitpressed = false;
		isupperpressed = false;
		isxiazhuangpressed = false;
		issockpressed = false;
		isshoespressed = false;
		isornapressed = false;

		goodsmanager.ishair1 = false;
		goodsmanager.ishair2 = false;
		goodsmanager.ishair3 = false;
		goodsmanager.ishair4 = false;
		goodsmanager.ishair5 = true;
		goodsmanager.ishair6 = true;
		goodsmanager.ishair7 = true;
		goodsmanager.ishair8 = true;
		goodsmanager.issy1 = false;
		goodsmanager.issy2 = false;
		goodsmanager.issy3 = false;
		goodsmanager.issy4 = false;
		goodsmanager.issy5 = false;
		goodsmanager.issy6 = false;
		goodsmanager.issy7 = false;
		goodsmanager.issy8 = false;
		goodsmanager.isxia1 = false;
		goodsmanager.isxia2 = false;
		goodsmanager.isxia3 = false;
		goodsmanager.isxia4 = false;
		goodsmanager.isxia5 = false;
		goodsmanager.isxia6 = false;
		goodsmanager.isxia7 = false;
		goodsmanager.isxia8 = false;
		goodsmanager.isdr1 = false;
		goodsmanager.isdr2 = false;
		goodsmanager.isdr3 = false;
		goodsmanager.isdr4 = true;
		goodsmanager.isdr5 = false;
		goodsmanager.isdr6 = false;
		goodsmanager.isdr7 = false;
		goodsmanager.isdr8 = false;
		goodsmanager.isxz1 = false;
		goodsmanager.isxz2 = false;
		goodsmanager.isxz3 = false;
		goodsmanager.isxz4 = true;
		goodsmanager.isxz5 = false;
		goodsmanager.isxz6 = false;
		goodsmanager.isxz7 = false;
		goodsmanager.isxz8 = false;
		goodsmanager.isxz9 = false;
		goodsmanager.iso1 = true;
		goodsmanager.iso2 = false;
		goodsmanager.iso3 = false;
		goodsmanager.iso4 = false;
		goodsmanager.isoutfit1 = false;
		goodsmanager.isoutfit2 = false;
		goodsmanager.isoutfit3 = false;
		goodsmanager.isoutfit4 = false;
		goodsmanager.isoutfit5 = false;
		goodsmanager.isoutfit6 = false;
		goodsmanager.issock1 = false;
		goodsmanager.issock2 = false;
		goodsmanager.issock3 = false;
		goodsmanager.issock4 = false;
		goodsmanager.issock5 = false;
		goodsmanager.issock6 = false;
		goodsmanager.issock7 = false;
		goodsmanager.issock8 = false;
		seedq = false;
		seesy = false;
		seeqz = false;
		tanchu = false;
		tanchu2 = false;
		showtip = false;
		okpressed = false;
		overhint.SetActive (false);
		// LoadLevel(0) loads the first scene in build order. replaypressed stays true until Start
		// runs in the reloaded scene.
		replaypressed = true;
		Application.LoadLevel (0);
	}


	/// <summary>
	/// Deactivates the whole setbtn object during the 0.05 s flash so it cannot be pressed again
	/// mid-animation. Then it moves musicbtn on screen to x 32.4, sets tanchu and reactivates the
	/// button.
	/// </summary>
	IEnumerator setpressin(){
		setbtn.GetComponent<BoxCollider> ().gameObject.SetActive (false);
		setpic.GetComponent<tk2dSlicedSprite>().SetSprite("M_xuanxiang_effect-hd");
		yield return new WaitForSeconds(0.05f);
		setpic.GetComponent<tk2dSlicedSprite>().SetSprite("M_xuanxiang-hd");
		musicbtn.transform.position = new Vector3(32.4f,-260f,-2f);
		tanchu = true;

		setbtn.GetComponent<BoxCollider> ().gameObject.SetActive (true);
	
	}

	/// <summary>
	/// Mirror of setpressin: it returns musicbtn to x 231, where Start placed it, and clears
	/// tanchu.
	/// </summary>
	IEnumerator setpressout(){
		setbtn.GetComponent<BoxCollider> ().gameObject.SetActive (false);
		setpic.GetComponent<tk2dSlicedSprite>().SetSprite("M_xuanxiang_effect-hd");
		yield return new WaitForSeconds(0.05f);
		setpic.GetComponent<tk2dSlicedSprite>().SetSprite("M_xuanxiang-hd");
		musicbtn.transform.position = new Vector3(231f,-260f,-2f);
		tanchu = false;

		setbtn.GetComponent<BoxCollider> ().gameObject.SetActive (true);

	}


	/// <summary>
	/// Picks the coroutine from tanchu. tanchu only flips once the coroutine finishes, and the
	/// button is inactive until then.
	/// </summary>
	void presssetting(){
	
		if (!tanchu) {
			
			StartCoroutine("setpressin");
		}else{
			StartCoroutine("setpressout");
		}

	}

	/// <summary>
	/// Only sets the flag; Update applies the tip or the finish the next time it runs.
	/// </summary>
	void pressOk(){
		okpressed = true;
		Debug.Log ("okokokokoko");
	}
	void share(){

		// Sends the share text through the SDK call, passing the same string as both arguments.
		EasySDK.CallShare("#暖暖换装物语免费#(^3^)-☆嘿嘿~新衣服新发型什么的最稀饭了！", "#暖暖换装物语免费#(^3^)-☆嘿嘿~新衣服新发型什么的最稀饭了！");
	}
}
