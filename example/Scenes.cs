/*
 * Builds each scene's objects by hand. Register makes the shared assets and gives Engine the two
 * builders, which Engine runs when a scene loads. Each builder starts a new name table, creates
 * objects through Make and its Sprite and Button shorthands, and ends with Wire, which copies
 * objects and assets into scripts' public fields by field name. Engine.LoadScene sets its loading
 * flag while a builder runs, so no script is woken until Wire has filled its fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the objects that the game's scenes hold, in the states the scripts expect, since engine
/// scenes are not written here. Each script's public GameObject fields are wired to the objects of
/// the same names; clips and the share image are assets made once and shared by every load.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Keys are the field names that Wire matches. Register rebuilds this table, so every load of
	/// either scene shares the same clip and texture objects.
	/// </summary>
	static readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();
	/// <summary>
	/// The objects of the scene being built, by name. Make looks up parents here, so a parent must
	/// be made before its children.
	/// </summary>
	static Dictionary<string, GameObject> made;

	/// <summary>GameScene is scene 0, Demo scene 1.</summary>
	public static void Register(){
		assets.Clear();
		assets["bgmusic"] = new AudioClip { name = "bgmusic" };
		assets["puton"] = new AudioClip { name = "puton" };
		Texture2D shareimg = new Texture2D(1, 1) { name = "shareimg" };
		// Application.dataPath must be set before Register runs; if the image file is missing,
		// File.ReadAllBytes throws.
		shareimg.LoadImage(File.ReadAllBytes(Path.Combine(Application.dataPath, "Textures/shareimg.png")));
		assets["shareimg"] = shareimg;
		Engine.AddScene("GameScene", BuildGame);
		Engine.AddScene("Demo", BuildDemo);
	}

	static GameObject Make(string name, string parent, float x, float y, float z, params Type[] components){
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		// The parent setter keeps the world position, so x, y and z are world coordinates even for
		// a child.
		if (parent != null) g.transform.parent = made[parent].transform;
		foreach (Type t in components) g.AddComponent(t);
		made[name] = g;
		return g;
	}

	static GameObject Make(string name, params Type[] components){
		return Make(name, null, 0, 0, 0, components);
	}

	static GameObject Sprite(string name, string parent = null){
		return Make(name, parent, 0, 0, 0, typeof(tk2dSprite));
	}

	static GameObject Button(string name, string pic, float x, float y, string parent = null){
		// The collider sits at z -2 and its picture at -3, at the same x and y and parented to the
		// button. A null pic gives a button made only of a collider, as with huanokbtn, sjgbtn and
		// xiazhuang1 to 8.
		GameObject button = Make(name, parent, x, y, -2, typeof(BoxCollider));
		if (pic != null) Make(pic, name, x, y, -3, typeof(tk2dSlicedSprite));
		return button;
	}

	/// <summary>Fills every public field of each script from the object or asset of the same name.</summary>
	static void Wire(){
		// Every script on every made object is filled, inactive objects included. A GameObject
		// field takes the made object of its name; other fields whose name is an asset key, such
		// as bgmusic, take that asset.
		foreach (GameObject g in made.Values)
			foreach (MonoBehaviour script in g.GetComponents<MonoBehaviour>())
				foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (f.FieldType == typeof(GameObject) && made.ContainsKey(f.Name)) f.SetValue(script, made[f.Name]);
					else if (assets.ContainsKey(f.Name)) f.SetValue(script, assets[f.Name]);
	}

	static void BuildGame(){
		made = new Dictionary<string, GameObject>();
		// The MainCamera tag is what Camera.main searches for.
		Make("Main Camera", null, 0, 0, -10, typeof(Camera), typeof(tk2dCamera), typeof(CameraController)).tag = "MainCamera";
		Make("startscreen", typeof(begin));
		Sprite("blackbg").GetComponent<tk2dSprite>().color = new Color(0, 0, 0, 0);
		Button("startbtn", "startbtnpic", 0, -200, "startscreen");
		Sprite("star", "startscreen");
		Make("goodSprites", typeof(goodsmanager));
		Sprite("goodSprite", "goodSprites").SetActive(false);
		Make("Gamemanager", typeof(showmanager));
		Make("game");
		foreach (string s in new[] { "hairsprite", "dresssprite", "uppersprite", "skirtsprite", "outfitsprite", "socksprite", "shoesprite", "ornasprite" })
			Sprite(s);
		// Of the eight outfit sprites, only hairsprite, socksprite, shoesprite and ornasprite
		// start active.
		foreach (string s in new[] { "dresssprite", "uppersprite", "skirtsprite", "outfitsprite" })
			made[s].SetActive(false);
		Make("par1", typeof(Renderer));
		Make("par2", typeof(Renderer));
		Button("setbtn", "setpic", 250, -380);
		Button("musicbtn", "bgmusicpic", 231, -260);
		Make("closetgm", null, 119.9f, -40.3f, -2);
		Button("yifubtn", "yifubtnpic", 250, 300);
		Button("huanokbtn", null, 250, -300);
		Make("huanlan");
		Make("huanlan2", null, 434.9f, -40.3f, -4);
		string[] categories = { "faxingbtn", "faxinpic", "lianyiqunbtn", "lianyiqunpic", "waitaobtn", "outfitpic", "shangyibtn", "upperpic",
			"xiazhuangbtn", "xiapic", "wazibtn", "wazipic", "shoebtn", "shoepic", "shipinbtn", "shipinpic" };
		// The array holds button and picture pairs, so i steps by 2 and y = 240 - 30 * i. For
		// example, faxingbtn is at 240, lianyiqunbtn at 180 and shipinbtn (i = 14) at -180.
		for (int i = 0; i < categories.Length; i += 2)
			Button(categories[i], categories[i + 1], 140, 240 - 30 * i);
		foreach (string s in new[] { "ghair", "gdress", "goutfit", "gupper", "gxia", "gsock", "gshoes", "gornament" })
			Make(s);
		// The buttons run from y 240 for xiazhuang1 down to -180 for xiazhuang8.
		for (int i = 1; i <= 8; i++)
			Button("xiazhuang" + i, null, 300, 300 - 60 * i, "gxia");
		foreach (string s in new[] { "twinkleeye", "tipsprite", "overhint", "cat", "redf" })
			Sprite(s);
		made["tipsprite"].SetActive(false);
		Make("dialoguebox", null, 450, 190, -2, typeof(tk2dSprite));
		Button("sjgbtn", null, 250, 190);
		// The Android stub sends its answers to the object found by this name.
		Make("EasySDK", typeof(EasySDK));
		// Wire runs last, so every field can find its object.
		Wire();
	}

	static void BuildDemo(){
		made = new Dictionary<string, GameObject>();
		Make("EasySDK", typeof(EasySDK));
		Make("Demo", typeof(Demo));
		Wire();
	}
}
