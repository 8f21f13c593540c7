/*
 * Rewrites the platform build config files under Assets from the values set on EasySDK.
 * AndriodConfig loads the Android manifest, updates meta-data values matched by android:name and
 * the orientation of activities that declare one, saves it, and writes the share image as an
 * Android asset. AndriodConfigChannel sets only the channel entry. IOSConfig reads the iOS header
 * line by line, replaces the lines for each key and writes the whole text back.
 */
using System.Xml;
using UnityEditor;
using UnityEngine;
using System;
using System.IO;
using System.Text;
public class SDKUtil
{
	public static void AndriodConfig(Texture2D shareimg,string umengAppKey,
	                                 string  weixinAppId,string weixinAppSecret,
	                                 string qqAppId, string qqAppSecret,
	                                 string mmpayAppId,string mmpayAppSecret,
	                                 string cyvetoAppKey,
	                                 string shareTitle,string shareUrl,string shareUseQQ,string shareUseWeixin,
	                                 string orientationStr){
		
				// The orientation name is reduced to a manifest value. LandscapeLeft or
				// AutoRotation become landscape, Portrait or PortraitUpsideDown become portrait,
				// and any other text is written unchanged.
				if(orientationStr.Contains("Landscape")||orientationStr.Contains("AutoRotation")){
					orientationStr="landscape";
				}
				if(orientationStr.Contains("Portrait")){
					orientationStr="portrait";
				}
				string fileName=Application.dataPath + "/Plugins/Android/AndroidManifest.xml";
				XmlDocument doc=new XmlDocument();
				// With no resolver, Load does not fetch a DTD or other external references from
				// the manifest.
				doc.XmlResolver=null;
				doc.Load(fileName);
				foreach (XmlElement item in doc.GetElementsByTagName("meta-data")) {

					// Each meta-data element is matched by its android:name. Elements with other
					// names, including UMENG_CHANNEL, are left as they are.
					if (item.GetAttribute("android:name") == "UMENG_APPKEY") {
						item.SetAttribute("android:value",umengAppKey);
					} else if (item.GetAttribute("android:name") == "weixinAppID") {
						item.SetAttribute("android:value", weixinAppId);
					} else if (item.GetAttribute("android:name") == "weixinAppSecret") {
						item.SetAttribute("android:value", weixinAppSecret);
					}else if (item.GetAttribute("android:name") == "qqAppID") {
						// The QQ and mmpay ids are written with a leading a, and the other values
						// go in unchanged.
						item.SetAttribute("android:value", "a"+qqAppId);
					}else if (item.GetAttribute("android:name") == "qqAppSecret") {
						item.SetAttribute("android:value", qqAppSecret);
					}else if (item.GetAttribute("android:name") == "mmpayAppId") {
						item.SetAttribute("android:value", 
						                  "a"+mmpayAppId);
					}else if (item.GetAttribute("android:name") == "mmpayAppSecret") {
						item.SetAttribute("android:value", 
						                  mmpayAppSecret);
					}else if (item.GetAttribute("android:name") == "cyvetoAppKey") {
						item.SetAttribute("android:value", 
						                  cyvetoAppKey);
					}else if (item.GetAttribute("android:name") == "UMENG_SHARETITLE") {
						item.SetAttribute("android:value", shareTitle);
					}else if (item.GetAttribute("android:name") == "UMENG_SHAREURL") {
						item.SetAttribute("android:value", shareUrl);
					}else if (item.GetAttribute("android:name") == "UMENG_SHAREQQ") {
						item.SetAttribute("android:value", shareUseQQ);
					}else if (item.GetAttribute("android:name") == "UMENG_SHAREWEIXIN") {
						item.SetAttribute("android:value", shareUseWeixin);
					}
				}	
				foreach (XmlElement item in doc.GetElementsByTagName("activity")) {
					// Only activities that already carry a screenOrientation attribute are
					// changed, and none gets a new one.
					if(item.HasAttribute ("android:screenOrientation")){
							item.SetAttribute ("android:screenOrientation", orientationStr);
					}
				}
				doc.Save (fileName);
		if (shareimg != null) {
			string copyPath=Application.dataPath + "/Plugins/Android/assets/shareimg.jpg";
			// EncodeToPNG needs a readable texture. FileMode.Create replaces any existing file at
			// copyPath.
			byte[] png=shareimg.EncodeToPNG ();
			BinaryWriter bf=new BinaryWriter(new FileStream(copyPath, FileMode.Create));
			bf.Write (png);
			bf.Flush();
			bf.Close();
			Debug.Log ("commit succuss");
		}else{
			Debug.LogError ("请先把要分享的图片设置成readable，然后拖到EasySDK的shareimg");
		}
	}

	public static void AndriodConfigChannel(string channel){
		string fileName=Application.dataPath + "/Plugins/Android/AndroidManifest.xml";
		XmlDocument doc=new XmlDocument();
		doc.XmlResolver=null;
		doc.Load(fileName);
		// Only the UMENG_CHANNEL entry changes. If the manifest has none, the file is saved as it
		// was.
		foreach (XmlElement item in doc.GetElementsByTagName("meta-data")) {			
			if (item.GetAttribute("android:name") == "UMENG_CHANNEL") {
				item.SetAttribute("android:value", channel);
			}
		}
		doc.Save (fileName);
	}

	
	public static void IOSConfig(string umengAppKey,
	                             string weixinAppId,string weixinAppSecret, 
	                             string qqAppId, string qqAppSecret,
	                             string shareTitle,string shareUrl
	                             ,string adsMogoKey){
		//Assets/Plugins/iOS
		string filePath=Application.dataPath + "/Plugins/iOS/MyParameters.h";
		// The header is read fully into memory before saveFile reopens the same path, because
		// FileMode.Create truncates the file first.
		string  text=readIOSFile(filePath,umengAppKey,weixinAppId,weixinAppSecret,
		                         qqAppId,qqAppSecret,shareTitle,shareUrl,adsMogoKey);
		saveFile(filePath,text);
	}

	public static string readIOSFile(string path,string umengAppKey,
	                          string  weixinAppId,string weixinAppSecret, 
	                          string qqAppId, string qqAppSecret,
	                          string shareTitle,string shareUrl
	                          ,string adsMogoKey){
		StringBuilder text=new StringBuilder();
		StreamReader reader = System.IO.File.OpenText(path); 
		string line;
	
		while ((line=reader.ReadLine()) != null) { 
				// A null or empty value leaves the line as it was, so unset keys keep what the
				// header already holds. Matching is by substring, so any line that contains the
				// marker is replaced whole.
				if(line.Contains("*umengAppKey")&&umengAppKey!=null&&umengAppKey!=string.Empty){
						line="NSString *umengAppKey = @\""+umengAppKey+"\";";
				}
				if(line.Contains("*weixinAppId")&&weixinAppId!=null&&weixinAppId!=string.Empty){
					line="NSString *weixinAppId = @\""+weixinAppId+"\";";
				}
				if(line.Contains("*weixinAppSecret")&&weixinAppSecret!=null&&weixinAppSecret!=string.Empty){
					line="NSString *weixinAppSecret = @\""+weixinAppSecret+"\";";
				}
				if(line.Contains("*qqAppId")&&qqAppId!=null&&qqAppId!=string.Empty){
					line="NSString *qqAppId = @\""+qqAppId+"\";";
				}
				if(line.Contains("*qqAppSecret")&&qqAppSecret!=null&&qqAppSecret!=string.Empty){
					line="NSString *qqAppSecret = @\""+qqAppSecret+"\";";
				}
				if(line.Contains("*shareTitle")&&shareTitle!=null&&shareTitle!=string.Empty){
					line="NSString *shareTitle = @\""+shareTitle+"\";";
				}
				if(line.Contains("*shareUrl")&&shareUrl!=null&&shareUrl!=string.Empty){
					line="NSString *shareUrl = @\""+shareUrl+"\";";
				}
				if(line.Contains("*adsMogokey")&&adsMogoKey!=null&&adsMogoKey!=string.Empty){
					line="NSString *adsMogokey = @\""+adsMogoKey+"\";";
				}
				// Lines are rejoined with \n whatever line ending the file used, and a trailing
				// newline is always added.
				text.Append(line+'\n');
		} 
		reader.Close (); 
		reader.Dispose ();

		return text.ToString ();
	}

	/// <summary>
	/// FileMode.Create truncates an existing file, and StreamWriter writes UTF-8 by default.
	/// </summary>
	public static void saveFile(string path,string text){
		StreamWriter file = new StreamWriter(
			new FileStream(path, FileMode.Create, FileAccess.Write)); 
		file.Write(text);
		file.Flush ();
		file.Close();
	}

}
