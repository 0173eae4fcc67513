/*
 * Drives each UIToolkit screen script through the shared Host test harness and checks the scene
 * loads and PlayerPrefs writes it records. Touch tests place a screen with Put, wait out its
 * start-up delay with Run, tap a button and then run past the press animation, because the load
 * only comes once that animation ends. Gamepad tests connect a MOGA pad with Moga, then step the
 * selection with Press or with the Horizontal or Vertical axis and confirm with A, Select or B.
 * Each test reads Loads or Engine.effects in call order, so every expected list is ordered too.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The UIToolkit screens, by touch and by MOGA gamepad, and the volume buttons.</summary>
public class ScreenTests : Host
{
	/// <summary>
	/// The back button loads backscreen and the next button loads nextcreen, in that order.
	/// </summary>
	[Fact]
	public void SurvivalButtonsLoadAfterThePressAnimationAndPulseWhenSelected()
	{
		var screen = Put<uiButtons_BackMenu_survival>(s => { s.backscreen = "LoadSurvival"; s.nextcreen = "Menu"; });
		Run(0.1f);

		Tap(screen.buttons[0]);
		// Nothing is loaded at the moment of the tap; the 0.3 s run lets the press animation
		// finish and fire the load.
		Assert.Empty(Loads);
		Run(0.3f);
		Tap(screen.buttons[1]);
		Run(0.3f);
		Assert.Equal(new[] { "Application.LoadLevel(LoadSurvival)", "Application.LoadLevel(Menu)" }, Loads);

		// A selection of 4 marks the second button, which grows above scale 1 while the first
		// stays at exactly 1.
		Stuff.MOGA_connected = true;
		Stuff.loadlevels_MOGA_select = 4;
		Run(0.1f);
		Assert.True(screen.buttons[1].localScale.x > 1f);
		Assert.Equal(1f, screen.buttons[0].localScale.x);
	}

	[Fact]
	public void BackNextGoesNextByTouchShowingLoading()
	{
		var loading = Label("Loading_text");
		var screen = Put<uiButtons_BackNext>(s => { s.backscreen = "Menu"; s.nextcreen = "level02"; });
		// 0.4 s covers this screen's start-up delay, so the tap that follows is accepted.
		Run(0.4f);

		Tap(screen.buttons[0]);
		Run(0.3f);

		// During a load the shared label reads Loading... in cyan.
		Assert.Equal("Loading...", loading.text);
		Assert.Equal(Color.cyan, loading.font.material.color);
		Assert.Equal(new[] { "Application.LoadLevel(level02)" }, Loads);
	}

	[Fact]
	public void BackNextFollowsTheGamepad()
	{
		var pad = Moga();
		Label("Loading_text");
		var screen = Put<uiButtons_BackNext>(s => { s.backscreen = "Back"; s.nextcreen = "Next"; });
		// DPadLeft selects button 0, the next button, which pulses.
		Press(pad.p1ButtonDPadLeft);
		Run(0.4f);
		Assert.Equal(0, screen.button_select_moga);
		Assert.True(screen.buttons[0].localScale.x > 1f);

		// The axis is held for 0.1 s and then cleared, so a single left push moves the selection
		// from 0 to 1.
		Input.axes["Horizontal"] = -1f;
		Run(0.1f);
		Input.axes.Clear();
		Assert.Equal(1, screen.button_select_moga);
		// A at selection 1 loads Back; DPadRight returns to 0, so Select loads Next; B loads Back
		// whatever is selected.
		Press(pad.p1ButtonA);
		Press(pad.p1ButtonDPadRight);
		Assert.Equal(0, screen.button_select_moga);
		Press(pad.p1ButtonSelect);
		Press(pad.p1ButtonB);

		Assert.Equal(new[] { "Application.LoadLevel(Back)", "Application.LoadLevel(Next)", "Application.LoadLevel(Back)" }, Loads);
	}

	/// <summary>
	/// Two screens share one pad; Buttons counts only the buttons that take input so far.
	/// </summary>
	[Fact]
	public void ButtonsTakeInputOnlyAfterTheirDelay()
	{
		var pad = Moga();
		Label("Loading_text");
		Put<uiButtons_BackNext>(s => s.nextcreen = "Next");
		Stuff.lastlevel = "level04";
		Put<uiButtons_Next_adscreen>();
		Run(0.2f);
		Press(pad.p1ButtonA);
		// At 0.2 s neither screen is ready, so A does nothing.
		Assert.Empty(Buttons);

		Run(0.2f);
		// By 0.4 s the two BackNext buttons are live and the ad screen's button is not; A loads
		// Next.
		Assert.Equal(2, Buttons.Count);
		Press(pad.p1ButtonA);
		Assert.Equal(new[] { "Application.LoadLevel(Next)" }, Loads);

		Run(0.6f);
		// By 1.0 s the ad screen's button joins, and A ends with LoadLevel because the last level
		// is level04.
		Assert.Equal(3, Buttons.Count);
		Press(pad.p1ButtonA);
		Assert.Equal("Application.LoadLevel(LoadLevel)", Loads[^1]);
	}

	[Fact]
	public void MenuButtonLoadsTheMenu()
	{
		Put<uiButtons_JustMenu>();
		Run(0.1f);

		Tap(Buttons[0]);
		Run(0.3f);

		Assert.Equal(new[] { "Application.LoadLevel(Menu)" }, Loads);
	}

	[Fact]
	public void OptionsMenuButtonSavesTheVolumesAndPulsesWhileSelected()
	{
		Stuff.volume_fx = 0.25f;
		var screen = Put<uiButtons_JustMenu_Options>();
		Run(0.1f);
		Tap(screen.button);
		Run(0.3f);
		// The volumes are saved before the menu loads; music is written as 1 although this test
		// never sets it.
		Assert.Equal(new[] { "PlayerPrefs.SetFloat(volume_fx, 0.25)", "PlayerPrefs.SetFloat(volume_music, 1)", "Application.LoadLevel(Menu)" }, Engine.effects);

		Stuff.MOGA_connected = true;
		// Selection 3 makes the button pulse; after switching to 2 and waiting 0.5 s it settles
		// back to scale 1.
		Stuff.options_MOGA_select = 3;
		Run(0.1f);
		Assert.True(screen.button.localScale.x > 1f);
		Stuff.options_MOGA_select = 2;
		Run(0.5f);
		Assert.Equal(1f, screen.button.localScale.x);
	}

	/// <summary>
	/// The three labels the playmode screen colours: yellow marks the selected row and gray the
	/// others.
	/// </summary>
	static (GUIText story, GUIText mega, GUIText survival) Rows() => (Label("Text_mission1"), Label("Text_mission2"), Label("Text_survival"));

	[Fact]
	public void PlaymodeChoosesAModeByGamepadAndLeavesByBOrTouch()
	{
		var pad = Moga();
		var rows = Rows();
		var screen = Put<uiButtons_JustMenu_playmode>();
		Run(0.1f);
		Assert.Equal(Color.yellow, rows.story.material.color);

		// DPadDown moves the highlight from the story row to the mega row; A then loads
		// LoadLevel2, and both B and a tap load Menu.
		Press(pad.p1ButtonDPadDown);
		Assert.Equal(Color.gray, rows.story.material.color);
		Assert.Equal(Color.yellow, rows.mega.material.color);
		Press(pad.p1ButtonA);
		Press(pad.p1ButtonB);
		Tap(screen.button);
		Run(0.3f);

		Assert.Equal(new[] { "Application.LoadLevel(LoadLevel2)", "Application.LoadLevel(Menu)", "Application.LoadLevel(Menu)" }, Loads);
	}

	[Fact]
	public void PlaymodeSelectionWrapsAndStepsOncePerPush()
	{
		var pad = Moga();
		var rows = Rows();
		var screen = Put<uiButtons_JustMenu_playmode>();
		Run(0.1f);

		// DPadUp is held for 0.3 s, yet the selection moves only one step, wrapping from the story
		// row to 3, the menu button, which pulses.
		Input.keys.Add(pad.p1ButtonDPadUp);
		Run(0.3f);
		Input.keys.Clear();
		Assert.Equal(3, screen.button_count);
		Assert.Equal(Color.gray, rows.story.material.color);
		Assert.True(screen.button.localScale.x > 1f);

		Run(0.3f);
		// The axis is set for a single frame, which moves 3 forward and wraps it to 0; Select then
		// loads the story loader.
		Input.axes["Vertical"] = 1f;
		Engine.Frame();
		Input.axes.Clear();
		Assert.Equal(0, screen.button_count);
		Press(pad.p1ButtonSelect);
		Assert.Equal(new[] { "Application.LoadLevel(LoadLevel)" }, Loads);
	}

	[Fact]
	public void MenuWithSaveStoresTheDeviceIdAndArraysEncrypted()
	{
		Put<uiButtons_JustMenu_withSave>();
		Run(0.1f);

		Tap(Buttons[0]);
		Run(0.3f);

		// After the tap, the device id is placed at index 0 of both arrays.
		Assert.Equal(Stuff.deviceID, Stuff.weapon_id[0]);
		Assert.Equal(Stuff.deviceID, Stuff.bonus_items[0]);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "nw4rdyrt75r4")));
		// The raw file text does not contain the id, yet EasySave.loadString returns it as the
		// first line.
		Assert.DoesNotContain(Stuff.deviceID, File.ReadAllText(Path.Combine(Application.persistentDataPath, "gfdgjkl90fd")));
		Assert.StartsWith(Stuff.deviceID + "\n", EasySave.loadString("gfdgjkl90fd"));
		Assert.Equal(new[] { "Application.LoadLevel(Menu)" }, Loads);
	}

	[Fact]
	public void MenuAndSiteButtons()
	{
		Put<uiButtons_Menu_KBF>();
		Run(0.1f);

		Tap(Buttons[0]);
		Tap(Buttons[1]);
		Run(0.3f);

		// The menu load is recorded before the site is opened.
		Assert.Equal(new[] { "Application.LoadLevel(Menu)", "Application.OpenURL(http://film-site.example/)" }, Engine.effects);
	}

	[Fact]
	public void NextLoadsItsSceneByTouchOrGamepad()
	{
		var pad = Moga();
		var screen = Put<uiButtons_Next>(s => s.nextcreen = "level05");
		Run(0.1f);

		Tap(screen.buttons[0]);
		Run(0.3f);
		Press(pad.p1ButtonA);
		Press(pad.p1ButtonB);

		// A tap, A and B each load level05, so three loads are expected.
		Assert.Equal(3, Loads.FindAll(l => l == "Application.LoadLevel(level05)").Count);
	}

	[Fact]
	public void AdScreenNextLoadsTheLoaderOfTheLastLevel()
	{
		Stuff.lastlevel = "B_level07";
		Put<uiButtons_Next_adscreen>();
		// 1.1 s passes the ad screen's delay; a B_ level loads LoadLevel2.
		Run(1.1f);

		Tap(Buttons[0]);
		Run(0.3f);

		Assert.Equal(new[] { "Application.LoadLevel(LoadLevel2)" }, Loads);
	}

	[Fact]
	public void EarnNextAppearsOnceTheScoreReaches800()
	{
		Stuff.lastlevel = "survival02";
		Put<uiButtons_Next_earn>();
		Run(0.1f);
		// The button is hidden while level_B[0] is below 800 and appears in the next 0.1 s once it
		// reaches 800.
		Assert.Empty(Buttons);

		Stuff.level_B[0] = 800;
		Run(0.1f);
		Assert.Single(Buttons);
		Tap(Buttons[0]);
		Run(0.3f);

		Assert.Equal(new[] { "Application.LoadLevel(LoadSurvival)" }, Loads);
	}

	[Fact]
	public void LoadersFollowTheLastLevelAndAnUnknownOneLoadsNothing()
	{
		var adscreen = Put<uiButtons_Next_adscreen>();
		var earnNext = Put<uiButtons_Next_earn>();
		var earn = Put<uiButtons_earn>();
		// The three load methods are called directly, in this order, for each level, with no
		// delays.
		foreach (var level in new[] { "level01", "level02", "B_level05", "survival03", "tutorial" })
		{
			Stuff.lastlevel = level;
			adscreen.gonext();
			earnNext.gonext();
			earn.goback();
		}

		// The slice l[22..^1] removes the 22 characters Application.LoadLevel( and the closing
		// parenthesis, so Application.LoadLevel(LoadLevel2) becomes LoadLevel2; the test expects
		// tutorial to add no names.
		Assert.Equal(new[]
		{
			"LoadLevel",
			"LoadLevel", "LoadLevel", "LoadLevel",
			"LoadLevel2", "LoadLevel2",
			"LoadSurvival", "LoadSurvival", "LoadSurvival",
		}, Loads.ConvertAll(l => l[22..^1]));
	}

	[Fact]
	public void StoreMenuGoesToTheMenuOrTheStoreByTouchOrGamepad()
	{
		var pad = Moga();
		var screen = Put<uiButtons_Store_Menu>();
		Run(0.1f);

		Tap(screen.buttons[0]);
		Tap(screen.buttons[1]);
		Run(0.3f);
		// Here DPadLeft selects button 1, the store, so A loads WeaponStore and B loads Menu.
		Press(pad.p1ButtonDPadLeft);
		Assert.Equal(1, screen.button_select_moga);
		Press(pad.p1ButtonA);
		Press(pad.p1ButtonB);

		Assert.Equal(new[] { "Application.LoadLevel(Menu)", "Application.LoadLevel(WeaponStore)", "Application.LoadLevel(WeaponStore)", "Application.LoadLevel(Menu)" }, Loads);
	}

	[Fact]
	public void StoreMenuHasNoStoreButtonOnceTheStoreIsBought()
	{
		// A bought marker at bonus_items[3] removes the store button, leaving buttons[1] null.
		Stuff.bonus_items[3] = "bought";
		var pad = Moga();
		var screen = Put<uiButtons_Store_Menu>();
		Run(0.1f);

		Assert.Single(Buttons);
		Assert.Null(screen.buttons[1]);

		// Neither DPadLeft nor a left axis push moves onto the missing button, so A still loads
		// Menu.
		Press(pad.p1ButtonDPadLeft);
		Input.axes["Horizontal"] = -1f;
		Run(0.1f);
		Press(pad.p1ButtonA);
		Assert.Equal(new[] { "Application.LoadLevel(Menu)" }, Loads);
	}

	[Fact]
	public void EarnNoThanksLoadsTheLoaderOfTheLastLevel()
	{
		Stuff.lastlevel = "level06";
		Put<uiButtons_earn>();
		Run(0.1f);

		// Two buttons are tapped, but only one load, LoadLevel for level06, is expected.
		Tap(Buttons[0]);
		Tap(Buttons[1]);
		Run(0.3f);

		Assert.Equal(new[] { "Application.LoadLevel(LoadLevel)" }, Loads);
	}

	[Fact]
	public void FacebookButtonOpensTheGamesPage()
	{
		Put<uiButtons_facebook>();
		Run(0.1f);

		Tap(Buttons[0]);
		Run(0.3f);

		Assert.Equal(new[] { "Application.OpenURL(http://m.facebook.com/examplegamepage/)" }, Engine.effects);
	}

	[Fact]
	public void VolumeButtonTogglesOnlyAfterItsRecoverTime()
	{
		Texture2D mute = new Texture2D(), on = new Texture2D();
		var button = Put<volume_button>(v => { v.mute_texture = mute; v.on_texture = on; v.recover_time = 0.5f; });
		Engine.Frame();
		Assert.Same(on, button.guiTexture.texture);

		// The first tap mutes and swaps in the mute texture; the second comes before recover_time
		// has run out and is ignored.
		Tap(Spot);
		Assert.False(Stuff.volume_on);
		Assert.Same(mute, button.guiTexture.texture);
		Tap(Spot);
		Assert.False(Stuff.volume_on);

		// Once 0.5 s has passed, a tap turns the volume back on.
		Run(0.5f);
		Tap(Spot);
		Assert.True(Stuff.volume_on);
		Assert.Same(on, button.guiTexture.texture);
	}

	[Fact]
	public void OptionsVolumeButtonClearsExitAndLoadsOptions()
	{
		Stuff.exit = true;
		// No Run is needed: the tap is taken at once, clears exit and loads Options.
		Put<volume_button_options>();

		Tap(Spot);

		Assert.False(Stuff.exit);
		Assert.Equal(new[] { "Application.LoadLevel(Options)" }, Loads);
	}
}
