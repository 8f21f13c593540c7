/*
 * Connects game code to native share, feedback, payment and exit features. On Android, each call
 * fetches the current activity from the Unity player class and invokes a Java method on it by
 * name, while the DllImport entries declare functions linked into an iOS build. The inspector
 * fields feed CYVETOSdkConfig, which passes them to SDKUtil to rewrite the platform config files.
 * The public callback methods only log results.
 */
using UnityEngine;
using System.Runtime.InteropServices;
public class EasySDK : MonoBehaviour {
	[DllImport ("__Internal")]
	public static extern void _umengShare (string shareContent);
	[DllImport ("__Internal")]
	public static extern void _umengFeedBack ();
	[DllImport ("__Internal")]
	public static extern void _initAds (int adsPoint);
	[DllImport ("__Internal")]
	public static extern void _showAds ();
	[DllImport ("__Internal")]
	public static extern void _hideAds ();
	[DllImport ("__Internal")]
	public static extern void _purchases (string productID);
	//Android友盟
	public string umengAppKey="YOUR_UMENG_APP_KEY";
	public bool useQQ=true;
	public bool useWeixin=true;
	public string weixinAppId="YOUR_WEIXIN_APP_ID";
	public string weixinAppSecret="YOUR_WEIXIN_APP_SECRET";
	public string qqAppId="YOUR_QQ_APP_ID";
	public string qqAppSecret="YOUR_QQ_APP_SECRET";
	public Texture2D shareimg;
	public string shareTitle="分享标题";
	public string shareUrl="http://app.example/detail/00000";
	public string mmpayAppId="YOUR_MMPAY_APP_ID";
	public string mmpayAppSecret="YOUR_MMPAY_APP_SECRET";
	public string cyvetoAppKey="YOUR_CYVETO_APP_KEY";
	//IOS mogo
	string adsMogoKey="YOUR_ADSMOGO_KEY";
	private static EasySDK instance;
	public static EasySDK Instance {
		get {
			// Finds or creates the component on demand. The static Call methods below read the
			// field directly, so they need an EasySDK that has already run Awake.
			if(instance == null)
			{
				instance = FindObjectOfType(typeof(EasySDK)) as EasySDK;
				if(instance == null)
				{
					GameObject container=new GameObject("EasySDK");
					instance=container.AddComponent<EasySDK>();
				}
			}
			return instance;
		}
	}

	private bool isPause=true;
	
	void Awake () {
		if (instance == null) {
				instance=this;
				DontDestroyOnLoad (gameObject);
		} else if (instance != this) {
				Destroy (gameObject);
				return;
		}

	}

	void Update () {
		// Escape is the Android back key, so a back press anywhere while this object lives goes to
		// the activity's onExit.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			CallExit();
		}
	}
	void UmengShare(string shareContent,string shareTitle){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call ("openShare",shareContent,shareTitle);
	}
	void UmengFeedBack(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call ("showFeedback");
	}
	public static void CallShare(string shareContent){
		// The one-argument form passes an empty title on to the activity's openShare.
		instance.UmengShare (shareContent,string.Empty);
	}
	public static void CallShare(string shareContent, string shareTitle){
		instance.UmengShare (shareContent,shareTitle);
	}
	public static void CallFeedBack(){
		instance.UmengFeedBack ();
	}

	public static void CallInitAds(int adsPoint){
	
	}
	public static void CallShowAds(){
	}

	public static void CallHideAds(){
	}

	public static void CallPurchases(string payCode){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call ("purchases",payCode);
	}


	public static void CallExit(){

		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call ("onExit");
	}

	public void CYVETOSdkConfig(string orientationStr){
			// The flags reach the manifest as the text true or false, not as booleans.
			string shareUseQQ="true";
			string shareUseWeixin="true";
			if(!useQQ){
				shareUseQQ="false";
			}
			if(!useWeixin){
				shareUseWeixin="false";
			}

			SDKUtil.AndriodConfig (shareimg,umengAppKey,weixinAppId,weixinAppSecret,qqAppId,qqAppSecret,
			                      mmpayAppId,mmpayAppSecret,cyvetoAppKey,
			                       shareTitle,shareUrl,shareUseQQ,shareUseWeixin,
			                       orientationStr);
			
			// Both platforms are configured on every call, whatever platform is running.
			// adsMogoKey is private, so it is not set in the inspector and only the iOS header
			// receives it.
			SDKUtil.IOSConfig (umengAppKey,weixinAppId,weixinAppSecret,qqAppId,qqAppSecret,shareTitle,shareUrl,adsMogoKey);
	}

	public void ShareCallBackSuccess(){
		Debug.Log ("UnityShareCallBackSuccess");
	}
	public void ShareCallBackFailed(){
		Debug.Log ("UnityShareCallBackFailed");
	}

	/// <summary>
	/// Payment results carry the pay code or the reason, and both are only logged here.
	/// </summary>
	public void PaySuccess(string paycode){
		Debug.Log ("PaySuccess"+paycode);
	}
	
	public void PayFailed(string Reason){
		Debug.Log ("PayFailed"+Reason);
	}

}
