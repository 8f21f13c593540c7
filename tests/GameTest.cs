using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test is a fresh run of the player: the game's statics cleared as in a new process, its own
/// PlayerPrefs file, the output captured, GameScene loaded at 640x960.
/// </summary>
public abstract class GameTest : IDisposable {
	protected readonly string temp = Directory.CreateTempSubdirectory("dressup").FullName;
	protected readonly StringWriter log = new StringWriter();
	protected static readonly string src = typeof(Player).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "DataPath").Value;

	protected GameTest(){
		Application.dataPath = src;
		PlayerPrefs.path = Path.Combine(temp, "prefs.txt");
		Engine.Out = log;
		NewRun("GameScene", 640, 960);
	}

	/// <summary>As a new process: every static of the game's scripts back to its default, then the scene loaded.</summary>
	protected void NewRun(string scene, int width, int height){
		foreach (Type t in typeof(showmanager).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		PlayerPrefs.path = PlayerPrefs.path;	// read the file afresh, as a new process would
		UnityEngine.Random.seed = 1;
		Player.Start(scene, width, height);
	}

	protected void Run(params string[] commands){
		foreach (string c in commands) Player.Run(c);
	}

	/// <summary>Presses start and waits until the dress-up screen shows.</summary>
	protected void StartGame(){
		Run("press startfunc", "wait 0.3");
	}

	protected static GameObject Obj(string name){
		return Engine.Live().First(g => g.name == name);
	}

	protected static string SpriteOf(string name){
		return Obj(name).GetComponent<tk2dBaseSprite>().CurrentSprite.name;
	}

	protected static Vector3 At(string name){
		return Obj(name).transform.position;
	}

	protected static bool Active(string name){
		return Obj(name).activeInHierarchy;
	}

	protected static void AssertAt(string name, float x, float y){
		Assert.Equal(x, At(name).x, 3);
		Assert.Equal(y, At(name).y, 3);
	}

	public void Dispose(){
		Engine.Out = Console.Out;
		Directory.Delete(temp, true);
	}
}
