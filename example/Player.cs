using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The player: does the host's part for the game's scripts. It loads a scene, then takes one
/// command a line from standard input and prints what changed. Arguments: [SCENE] [WxH].
/// Settings: DRESSUP_DATA_PATH (the Assets folder, default src/), DRESSUP_PREFS (the PlayerPrefs file).
/// </summary>
public static class Player {
	/// <summary>The button that sends each message in the scene; a hidden button or one whose collider is off takes no presses.</summary>
	static readonly Dictionary<string, string> buttons = new Dictionary<string, string> {
		{ "startfunc", "startbtn" }, { "pressCloset", "yifubtn" }, { "pressOk", "huanokbtn" }, { "presssetting", "setbtn" },
		{ "Clickfaxin", "faxingbtn" }, { "Clicklianyiqun", "lianyiqunbtn" }, { "Clickwaitao", "waitaobtn" }, { "Clickshangyi", "shangyibtn" },
		{ "Clickxiazhuang", "xiazhuangbtn" }, { "Clickwazi", "wazibtn" }, { "Clickxiezi", "shoebtn" }, { "Clickshiping", "shipinbtn" },
		{ "presssjg", "sjgbtn" }, { "CheckSound", "musicbtn" }, { "SoundSwitch", "musicbtn" },
	};

	public static int Main(string[] args){
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.dataPath = Environment.GetEnvironmentVariable("DRESSUP_DATA_PATH")
			?? typeof(Player).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "DataPath").Value;
		PlayerPrefs.path = Environment.GetEnvironmentVariable("DRESSUP_PREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "dressup", "playerprefs.txt");
		string[] size = (args.Length > 1 ? args[1] : "640x960").Split('x');
		Start(args.Length > 0 ? args[0] : "GameScene", int.Parse(size[0]), int.Parse(size[1]));
		Run("show");
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
			Run(line);
		return 0;
	}

	/// <summary>A fresh engine with both scenes registered, the named one loaded at that screen size.</summary>
	public static void Start(string scene, int width, int height){
		Engine.Reset();
		Engine.screenWidth = width;
		Engine.screenHeight = height;
		Scenes.Register();
		Engine.Out.WriteLine("scene " + scene + " at " + width + "x" + height);
		Engine.LoadScene(scene);
	}

	/// <summary>Runs one command line and prints the objects that it changed.</summary>
	public static void Run(string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		Dictionary<GameObject, string> before = Engine.Live().ToDictionary(g => g, g => Describe(g, false));
		switch (words[0]) {
		case "press":
			foreach (string message in words.Skip(1)) Press(message);
			Engine.Frame();
			break;
		case "tap": Engine.Tap(float.Parse(words[1]), float.Parse(words[2])); break;
		case "key": Engine.Key(Enum.Parse<KeyCode>(words[1], true)); break;
		case "wait": Engine.Run(double.Parse(words[1])); break;
		case "show":
			string shown = string.Join(" ", words.Skip(1));
			foreach (GameObject g in Engine.Live().Where(g => shown == "" || g.name == shown)) Engine.Out.WriteLine(Describe(g, true));
			return;
		case "config":
			EasySDK.Instance.CYVETOSdkConfig(words[1]);
			Engine.Out.WriteLine("config " + words[1] + " written under " + Application.dataPath + "/Plugins");
			return;
		case "channel":
			SDKUtil.AndriodConfigChannel(words[1]);
			Engine.Out.WriteLine("channel " + words[1] + " written to the manifest");
			return;
		case "quit": Engine.quitRequested = true; return;
		default: Engine.Out.WriteLine("unknown command: " + words[0]); return;
		}
		foreach (GameObject g in Engine.Live()) {
			string now = Describe(g, false);
			if (!before.TryGetValue(g, out string was) || was != now) Engine.Out.WriteLine("  " + now);
		}
		foreach (GameObject g in before.Keys.Where(g => g == null)) Engine.Out.WriteLine("  " + g.name + " destroyed");
	}

	/// <summary>A button press: MESSAGE, or MESSAGE:ARGUMENT, to the first active object whose script has that method.</summary>
	static void Press(string message){
		string[] parts = message.Split(':', 2);
		if (buttons.TryGetValue(parts[0], out string name)) {
			GameObject button = GameObject.Find(name);
			if (button == null || !button.GetComponent<Collider>().enabled) {
				Engine.Out.WriteLine(name + " takes no presses");
				return;
			}
		}
		if (!Engine.Live().Any(g => g.SendMessage(parts[0], parts.Length > 1 ? parts[1] : null)))
			Engine.Out.WriteLine("no active object takes " + parts[0]);
	}

	/// <summary>Name, active, position (and rotation), sprite and alpha, collider, audio, camera fit.</summary>
	public static string Describe(GameObject g, bool rotation){
		StringBuilder s = new StringBuilder(g.name + (g.activeInHierarchy ? " active " : " inactive ") + g.transform.position);
		if (rotation && g.transform.eulerAngles.z != 0) s.Append(" rotation " + g.transform.eulerAngles.z);
		tk2dBaseSprite sprite = g.GetComponent<tk2dBaseSprite>();
		if (sprite != null) s.Append(" sprite '" + sprite.CurrentSprite.name + "' alpha " + sprite.color.a.ToString("0.##"));
		Collider collider = g.GetComponent<Collider>();
		if (collider != null) s.Append(collider.enabled ? " collider on" : " collider off");
		AudioSource audio = g.GetComponent<AudioSource>();
		if (audio != null) s.Append(" audio " + (audio.clip != null ? audio.clip.name : "none") + " volume " + audio.volume + (audio.isPlaying ? " playing" : " stopped"));
		tk2dCamera camera = g.GetComponent<tk2dCamera>();
		if (camera != null) s.Append(" fit " + camera.resolutionOverride[0].autoScaleMode);
		return s.ToString();
	}
}
