/*
 * Touches the GUITexture and GUIText scripts on their own objects and checks the weapon choice,
 * the save file, the pushed flag and the loads they record. Each script is placed at Spot unless a
 * rect is given, and Tap or Input.touches reach only the script under that point.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The GUITexture and GUIText scripts, each touched on its GameObject.</summary>
public class TouchScriptTests : Host
{
	/// <summary>
	/// A second rect clear of Spot, so two scripts can be told apart by where the touch lands.
	/// </summary>
	static readonly Rect Other = new Rect(300, 100, 50, 50);

	[Fact]
	public void WeaponButtonsPickTheWeaponAndShowIt()
	{
		var label = Label("gui_text");
		Put<button1Script>();
		Put<button2Script>(rect: Other);

		// The chosen weapon is also written into the gui_text label.
		Tap(Spot);
		Assert.Equal("Super Bomb", Stuff.myweapon);
		Assert.Equal("changed weapon: Super Bomb", label.text);

		Tap(Other);
		Assert.Equal("changed weapon: Toe Tickler", label.text);
	}

	[Fact]
	public void SaveWritesTheWeaponAndLoadReadsItBack()
	{
		var label = Label("gui_text");
		Put<saveScript>();
		Put<loadScript>(rect: Other);
		Stuff.myweapon = "Toe Tickler";

		Tap(Spot);
		Assert.Equal("you saved: Toe Tickler", label.text);
		// The save writes the weapon name as the file's whole text; the load puts it back and
		// overwrites the current weapon.
		Assert.Equal("Toe Tickler", File.ReadAllText(Path.Combine(Application.persistentDataPath, "KBGameSaves/KBgamesave.txt")));

		Stuff.myweapon = "Super Bomb";
		Tap(Other);
		Assert.Equal("Toe Tickler", Stuff.myweapon);
		Assert.Equal("you loaded: Toe Tickler", label.text);
	}

	[Fact]
	public void ButtonSimpleIsPushedByATouchOnItsTextureOnly()
	{
		var button = Put<button_simple>();

		Tap(Spot);
		Assert.True(button.pushed);

		// A tap elsewhere clears pushed.
		Tap(Other);
		Assert.False(button.pushed);

		var on = new Touch { position = new Vector2(Spot.x + 1, Spot.y + 1) };
		Input.touches = new[] { on };
		Run(0.15f);
		Assert.True(button.pushed);
		// A second touch off the texture does not clear pushed while one touch stays on it.
		Input.touches = new[] { on, new Touch { position = new Vector2(Other.x + 1, Other.y + 1) } };
		Engine.Frame(0.05f);
		Assert.True(button.pushed);
	}

	[Fact]
	public void LoadLevelTextLoadsItsLevelOnce()
	{
		Put<loadlevel_text>(s => s.levelString = "level03");

		Tap(Spot);
		// A second tap is ignored, so only one load is recorded.
		Tap(Spot);

		Assert.Equal(new[] { "Application.LoadLevel(level03)" }, Loads);
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes()
	{
		Put<playScript>(rect: new Rect(0, 0, 50, 50));
		Put<saveexitScript>(rect: new Rect(100, 0, 50, 50));
		Put<showstatsScript>(rect: new Rect(200, 0, 50, 50));

		Tap(new Vector2(10, 10));
		Tap(new Vector2(110, 10));
		Tap(new Vector2(210, 10));

		Assert.Equal(new[] { "Application.LoadLevel(LoadLevel)", "Application.LoadLevel(Exit)", "Application.LoadLevel(ShowStats)" }, Loads);
	}

	[Fact]
	public void ExitQuits()
	{
		Put<dvd_exit>();

		Tap(Spot);

		Assert.Contains("Application.Quit()", Engine.effects);
	}

	[Fact]
	public void TryAgainClearsTheLevelCountersAndReloadsTheLastLevel()
	{
		Put<tryagainScript>();
		Stuff.level_deaths = 3;
		Stuff.level_kills = 7;
		Stuff.lastlevel = "B_level02";

		// The death and kill counters are reset before the last level reloads.
		Tap(Spot);

		Assert.Equal(0, Stuff.level_deaths);
		Assert.Equal(0, Stuff.level_kills);
		Assert.Equal(new[] { "Application.LoadLevel(B_level02)" }, Loads);
	}
}
