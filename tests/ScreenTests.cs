/*
 * Plays the dress-up flow through scripted presses, taps and waits, then checks which objects are
 * active, which sprite names they show and where they sit. Most tests call StartGame first, which
 * presses start and waits 0.3 s for the dress-up screen. Positions come from iTween moves that end
 * exactly on their targets, so each position check follows a wait long enough for the move to
 * finish and compares to three decimals. The item cases are generated from a table of groups and
 * counts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The start screen, the closet and its categories, items, confirm, replay, settings, dialogue box.</summary>
public class ScreenTests : GameTest {
	[Fact]
	public void StartShowsTheGameWithTheDefaultOutfit(){
		Run("press startfunc");
		Assert.Equal("xs_ks", SpriteOf("startbtnpic"));
		List<float> alpha = new List<float>();
		// The black cover's alpha is sampled over nine frames of about 0.0167 s each. It must rise
		// above its first value and then drop, which is a fade in then out.
		for (int frame = 1; frame < 10; frame++) {
			Run("wait 0.0167");
			alpha.Add(Obj("blackbg").GetComponent<tk2dSprite>().color.a);
		}
		Assert.True(alpha.Max() > alpha[0] && alpha.Last() < alpha.Max());
		// After about 0.15 s the start screen is still up. By 0.17 s it is gone and the cover is
		// hidden.
		Assert.True(Active("startscreen"));
		Run("wait 0.02");
		Assert.False(Active("startscreen"));
		Assert.False(Active("blackbg"));
		Assert.True(Active("goodSprites") && Active("Gamemanager"));
		Run("wait 0.02");
		// One more wait sets the default outfit: hair 5, dress 4, shoe 4 and ornament 1.
		Assert.Equal(new[] { "hair_5", "dress_4", "shoe_4", "or_1" }, new[] { "hairsprite", "dresssprite", "shoesprite", "ornasprite" }.Select(SpriteOf));
		AssertAt("hairsprite", -146.7f, 265f);
		AssertAt("dresssprite", -108.9f, 57.8f);
		AssertAt("shoesprite", -153.1f, -385.8f);
		AssertAt("ornasprite", -135.6f, 220f);
		Assert.NotEqual(0, Obj("star").transform.eulerAngles.z);
		Assert.Equal(2, Obj("startbtn").transform.localScale.z);
	}

	[Theory]
	[InlineData("Clickfaxin", "ghair", "faxinpic", "D_faxing")]
	[InlineData("Clicklianyiqun", "gdress", "lianyiqunpic", "D_lianyiqun")]
	[InlineData("Clickshangyi", "gupper", "upperpic", "D_shangyi")]
	[InlineData("Clickshiping", "gornament", "shipinpic", "D_shipin")]
	[InlineData("Clickwaitao", "goutfit", "outfitpic", "D_waitao")]
	[InlineData("Clickwazi", "gsock", "wazipic", "D_wazi")]
	[InlineData("Clickxiazhuang", "gxia", "xiapic", "D_xiazhuang")]
	[InlineData("Clickxiezi", "gshoes", "shoepic", "D_xiezi")]
	public void CategoryShowsItsGroupAndBringsTheList(string message, string group, string icon, string sprite){
		StartGame();
		// The closet is opened before the category is chosen, so the closet positions below show
		// that choosing a category shuts it.
		Run("press pressCloset", "wait 0.3", "press " + message, "wait 0.1");
		Assert.Equal(sprite + "_effect-hd", SpriteOf(icon));
		Run("wait 0.2");
		Assert.Equal(sprite + "-hd", SpriteOf(icon));
		// Exactly one of the eight groups is active, and it is the one for the chosen category.
		Assert.Equal(new[] { group }, new[] { "ghair", "gdress", "goutfit", "gupper", "gxia", "gsock", "gshoes", "gornament" }.Where(Active));
		AssertAt("closetgm", 119.9f, -40.3f);
		// The category list huanlan2 comes in to x 209.
		Assert.Equal(209f, At("huanlan2").x);
	}

	[Fact]
	public void ClosetTogglesAndItsButtonsFollow(){
		StartGame();
		Vector3 button = At("faxingbtn");
		Run("press pressCloset", "wait 0.1");
		Assert.Equal("D_huanzhuang_effect-hd", SpriteOf("yifubtnpic"));
		Run("wait 0.2");
		Assert.Equal("M_huanzhuang-hd", SpriteOf("yifubtnpic"));
		AssertAt("closetgm", -100f, -54.3f);
		// The button moves by the closet's own offset: from (119.9, -40.3) to (-100, -54.3) is
		// -219.9 in x and -14 in y.
		AssertAt("faxingbtn", button.x - 219.9f, button.y - 14f);
		Run("press pressCloset", "wait 0.3");
		AssertAt("closetgm", 119.9f, -40.3f);
		AssertAt("faxingbtn", button.x, button.y);
	}

	[Fact]
	public void TapOnTheCharacterSideClosesOrReopensTheCloset(){
		StartGame();
		Run("tap 100 400");
		AssertAt("closetgm", 119.9f, -40.3f);
		// With the list in, a tap at x 0 on the character side opens the closet and sends the list
		// out to x 434.9.
		Run("press Clickfaxin", "wait 0.4", "tap 0 400");
		AssertAt("closetgm", -100f, -54.3f);
		Assert.Equal(434.9f, At("huanlan2").x);
		// x 418 still closes the open closet. A tap at x 419 leaves it shut rather than reopening
		// it.
		Run("tap 418 400");
		AssertAt("closetgm", 119.9f, -40.3f);
		Run("tap 419 400");
		AssertAt("closetgm", 119.9f, -40.3f);
	}

	[Fact]
	public void TapAfterTheFinishMovesTheListButKeepsTheClosetShut(){
		StartGame();
		// After confirm, the tap still sends the list out, but the closet stays shut.
		Run("press Clickfaxin", "wait 0.4", "press pressOk", "tap 100 400");
		Assert.Equal(434.9f, At("huanlan2").x);
		AssertAt("closetgm", 119.9f, -40.3f);
	}

	public static IEnumerable<object[]> Items(){
		// Each group gives count cases. For example, ("xz", 9, "shoesprite", "shoe_") yields
		// pressxz1 through pressxz9, each expecting shoe_1 through shoe_9. The counts add up to 59
		// cases.
		var groups = new[] { ("hair", 8, "hairsprite", "hair_"), ("sy", 8, "uppersprite", "upper_"), ("xia", 8, "skirtsprite", "xia_"),
			("dr", 8, "dresssprite", "dress_"), ("xz", 9, "shoesprite", "shoe_"), ("or", 4, "ornasprite", "or_"),
			("out", 6, "outfitsprite", "outfit_"), ("sock", 8, "socksprite", "sock_") };
		foreach (var (press, count, sprite, name) in groups)
			for (int i = 1; i <= count; i++) yield return new object[] { "press" + press + i, sprite, name + i };
	}

	[Theory]
	[MemberData(nameof(Items))]
	public void ItemGoesOn(string message, string sprite, string item){
		StartGame();
		Run("press " + message);
		// Every item plays the puton sound at 0.5 as it goes on.
		Assert.Contains("AudioController plays puton once at 0.5", log.ToString());
		Assert.True(Active("goodSprite"));
		Assert.True(Active(sprite));
		Assert.Equal(item, SpriteOf(sprite));
	}

	[Fact]
	public void DressAndSeparatesReplaceEachOther(){
		StartGame();
		// A top hides the dress, a dress hides both top and skirt, and a skirt hides the dress
		// again, each item sitting at its own position.
		Run("press presssy5");
		Assert.False(Active("dresssprite"));
		AssertAt("uppersprite", -136.2f, 101.3f);
		Run("press pressxia3");
		AssertAt("skirtsprite", -111.5f, -195.8f);
		Run("press pressdr6");
		Assert.False(Active("uppersprite") || Active("skirtsprite"));
		AssertAt("dresssprite", -175.4f, -115.6f);
		Run("press pressxia1");
		Assert.False(Active("dresssprite"));
		Assert.True(Active("skirtsprite"));
	}

	[Theory]
	[InlineData("pressout5", "outfitsprite", -133.2f, 42.5f)]
	[InlineData("presssock2", "socksprite", -139.2f, -284.9f)]
	public void CoatOrSockPickedAgainMovesOffAndBack(string message, string sprite, float x, float y){
		StartGame();
		Run("press " + message);
		// A second pick of the same coat or sock moves it to (800, 115.6), and a third pick puts
		// it back at its own position.
		AssertAt(sprite, x, y);
		Run("press " + message);
		AssertAt(sprite, 800f, 115.6f);
		Run("press " + message);
		AssertAt(sprite, x, y);
	}

	[Theory]
	[InlineData("presssy1")]
	[InlineData("pressxia1")]
	public void ConfirmWithHalfAnOutfitShowsTheTip(string item){
		StartGame();
		// A top without a skirt, or a skirt without a top, counts as half an outfit. The tip
		// appears and item buttons lose their colliders while confirm stays enabled.
		Run("press " + item, "press pressOk");
		Assert.True(Active("tipsprite"));
		Assert.False(Active("overhint") || Active("cat"));
		Assert.False(Obj("faxingbtn").GetComponent<Collider>().enabled);
		Assert.True(Obj("huanokbtn").GetComponent<Collider>().enabled);
		// A tap dismisses the tip and gives the item buttons their colliders back.
		Run("tap 100 400");
		Assert.False(Active("tipsprite"));
		Assert.True(Obj("faxingbtn").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void ConfirmFinishesAndStopsTheButtons(){
		StartGame();
		// A top plus a skirt is complete, so confirm shows the finish effects and disables the
		// colliders of all five buttons.
		Run("press presssy1", "press pressxia1", "press pressOk");
		Assert.True(new[] { "par1", "par2", "overhint", "cat" }.All(Active));
		Assert.False(Active("tipsprite"));
		Assert.DoesNotContain(new[] { "setbtn", "yifubtn", "huanokbtn", "faxingbtn", "shipinbtn" }, b => Obj(b).GetComponent<Collider>().enabled);
		// The closet press is logged as refused, and the closet stays at its shut position.
		Run("press pressCloset", "wait 0.3");
		Assert.Contains("yifubtn takes no presses", log.ToString());
		AssertAt("closetgm", 119.9f, -40.3f);
	}

	[Fact]
	public void ReplayReloadsStraightIntoTheDefaultOutfit(){
		StartGame();
		// Replay reloads straight past the start screen, with the default outfit and confirm
		// enabled again.
		Run("press presssy1", "press pressxia1", "press pressOk", "press replay", "wait 0.1");
		Assert.False(Active("startscreen"));
		Assert.True(Active("Gamemanager") && Active("goodSprites"));
		Assert.Equal(new[] { "hair_5", "dress_4", "shoe_4", "or_1" }, new[] { "hairsprite", "dresssprite", "shoesprite", "ornasprite" }.Select(SpriteOf));
		Assert.False(Active("uppersprite") || Active("overhint"));
		Assert.True(Obj("huanokbtn").GetComponent<Collider>().enabled);
		// After the reload there is exactly one EasySDK and one music object. The music is still
		// playing and was started only once, and the replay flag is cleared.
		Assert.Single(Engine.Live(), g => g.GetComponent<EasySDK>() != null);
		GameObject music = Assert.Single(Engine.Live(), g => g.GetComponent<BackgroundMusicController>() != null);
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Assert.Single(log.ToString().Split('\n'), l => l.Contains("plays bgmusic"));
		Assert.False(showmanager.replaypressed);
	}

	[Fact]
	public void SettingsSlideTheMusicButtonOutAndBack(){
		StartGame();
		Run("press presssetting");
		// setbtn is hidden at the moment of the press and shows by 0.1 s. musicbtn slides out to x
		// 32.4, and a second press returns it to x 231.
		Assert.False(Active("setbtn"));
		Run("wait 0.1");
		Assert.True(Active("setbtn"));
		Assert.Equal(32.4f, At("musicbtn").x);
		Run("press presssetting", "wait 0.1");
		Assert.Equal(231f, At("musicbtn").x);
	}

	[Fact]
	public void DialogueBoxSlidesAndSnapsBack(){
		// This runs from the start screen without StartGame. sjgbtn stays hidden while the box is
		// out: at 0.6 s the box sits at (240, 190). By 1.1 s it is back at x 450, z -2, and the
		// button is active again.
		Run("press presssjg");
		Assert.False(Active("sjgbtn"));
		Run("wait 0.6");
		AssertAt("dialoguebox", 240f, 190f);
		Assert.False(Active("sjgbtn"));
		Run("wait 0.5");
		AssertAt("dialoguebox", 450f, 190f);
		Assert.Equal(-2f, At("dialoguebox").z);
		Assert.True(Active("sjgbtn"));
	}
}
