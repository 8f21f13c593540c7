/*
 * Runs the editor's config and channel commands against a throwaway copy of the Plugins and
 * Textures folders, then reads back the Android manifest, the share image and the iOS header. The
 * constructor copies those folders into the test's temp directory and deletes the share image, so
 * its presence after config shows it was written. Pointing Application.dataPath at the copy keeps
 * the project's own files unchanged.
 */
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

/// <summary>The editor's SDK config and channel, on a copy of the data files.</summary>
public class EditorTests : GameTest {
	public EditorTests(){
		// Paths are filtered by forward-slash folder names, so only files under Plugins or
		// Textures are copied.
		foreach (string file in Directory.GetFiles(src, "*", SearchOption.AllDirectories).Where(f => f.Contains("/Plugins/") || f.Contains("/Textures/"))) {
			string copy = Path.Combine(temp, Path.GetRelativePath(src, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
		}
		File.Delete(Path.Combine(temp, "Plugins/Android/assets/shareimg.jpg"));
		Application.dataPath = temp;
	}

	/// <summary>
	/// The manifest is reloaded from disk on every call, so each check sees what the last command
	/// wrote.
	/// </summary>
	XmlDocument Manifest(){
		XmlDocument doc = new XmlDocument();
		doc.Load(Path.Combine(temp, "Plugins/Android/AndroidManifest.xml"));
		return doc;
	}

	string Meta(string name){
		// Single throws if the key is missing or repeated, so each meta-data name must occur
		// exactly once.
		return Manifest().GetElementsByTagName("meta-data").Cast<XmlElement>().Single(e => e.GetAttribute("android:name") == name).GetAttribute("android:value");
	}

	string[] Orientations(){
		// Values come in document order, and an activity without the attribute gives an empty
		// string.
		return Manifest().GetElementsByTagName("activity").Cast<XmlElement>().Select(e => e.GetAttribute("android:screenOrientation")).ToArray();
	}

	[Fact]
	public void ConfigWritesTheManifestTheImageAndTheHeader(){
		EasySDK sdk = Obj("EasySDK").GetComponent<EasySDK>();
		sdk.qqAppId = "1234";
		sdk.mmpayAppId = "300";
		sdk.useWeixin = false;
		sdk.weixinAppSecret = "";
		Run("config LandscapeLeft");
		// In the manifest the ids carry an "a" prefix, while the header below keeps them bare.
		Assert.Equal("a1234", Meta("qqAppID"));
		Assert.Equal("a300", Meta("mmpayAppId"));
		Assert.Equal("true", Meta("UMENG_SHAREQQ"));
		Assert.Equal("false", Meta("UMENG_SHAREWEIXIN"));
		Assert.Equal(sdk.umengAppKey, Meta("UMENG_APPKEY"));
		Assert.Equal(sdk.shareUrl, Meta("UMENG_SHAREURL"));
		// Only the first activity gets the orientation; the second is left without one.
		Assert.Equal(new[] { "landscape", "" }, Orientations());
		byte[] png = File.ReadAllBytes(Path.Combine(temp, "Plugins/Android/assets/shareimg.jpg"));
		// The image is written in PNG format, signature bytes included, even though the file keeps
		// the .jpg name.
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
		Assert.Contains("commit succuss", log.ToString());
		string[] header = File.ReadAllLines(Path.Combine(temp, "Plugins/iOS/MyParameters.h"));
		Assert.Contains("NSString *qqAppId = @\"1234\";", header);
		Assert.Contains("NSString *adsMogokey = @\"YOUR_ADSMOGO_KEY\";", header);
		Assert.Contains("NSString *weixinAppSecret = @\"\";", header);
		Run("config AutoRotation");
		// AutoRotation maps to landscape for the first activity, and PortraitUpsideDown maps to
		// portrait.
		Assert.Equal("landscape", Orientations()[0]);
		Run("config PortraitUpsideDown");
		Assert.Equal("portrait", Orientations()[0]);
	}

	[Fact]
	public void ConfigWithoutAnImageLogsAnErrorAndStillWritesTheManifest(){
		Obj("EasySDK").GetComponent<EasySDK>().shareimg = null;
		Run("config LandscapeLeft");
		Assert.Contains("Error: ", log.ToString());
		Assert.Equal("landscape", Orientations()[0]);
		// The error doesn't stop the manifest step, and no image file is created.
		Assert.False(File.Exists(Path.Combine(temp, "Plugins/Android/assets/shareimg.jpg")));
	}

	[Fact]
	public void ChannelSetsOnlyTheChannel(){
		Run("channel wandoujia");
		Assert.Equal("wandoujia", Meta("UMENG_CHANNEL"));
		// The app key stays as it was in the copied manifest.
		Assert.Equal("", Meta("UMENG_APPKEY"));
	}
}
