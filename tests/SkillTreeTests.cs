/*
 * Builds a ButtonControl skill panel with the same references its scene gives it, then clicks item
 * buttons to check titles, status texts, colours and padlocks, and the rewarded-video unlock.
 * Panel wires every item Button's onClick to its ButtonControl handler, and Click invokes onClick
 * directly, so the panel's own half-second wait after opening decides whether a click counts.
 * Preset entries in the Stuff arrays stand for earlier unlocks, which the panel replays as soon as
 * it is put.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The skill tree panel, built as its scene holds it, with rewarded-video unlocks.</summary>
public class SkillTreeTests : Host
{
	/// <summary>
	/// Adds component T to a new GameObject of that name.
	/// </summary>
	static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>An item button bound as the scene binds it, greyed like a locked item.</summary>
	static Button Item(UnityAction click)
	{
		var button = Make<Button>("item");
		button.image = button.gameObject.AddComponent<Image>();
		button.image.color = Color.gray;
		button.onClick.AddListener(click);
		return button;
	}

	static Image[] Icons(int count) => Enumerable.Range(0, count).Select(_ => Make<Image>("icon")).ToArray();

	static GameObject[] Padlocks(int count) => Enumerable.Range(0, count).Select(_ => new GameObject("padlock")).ToArray();

	/// <summary>
	/// The A and C rows have five items and B has four; icon and padlock arrays match those counts.
	/// SkillTree is the panel's own object, so ClosePanel hides the panel itself.
	/// </summary>
	static ButtonControl Panel() => Put<ButtonControl>(c =>
	{
		c.text_title = Make<Text>("title");
		c.text_descript = Make<Text>("descript");
		c.text_videostatus = Make<Text>("videostatus");
		c.text_playlevel = Make<Text>("playlevel");
		c.text_networkstatus = Make<Text>("networkstatus");
		c.item_image = Make<Image>("item_image");
		c.item_BG_image = Make<Image>("item_BG_image");
		c.item_image_obj = c.item_image.gameObject;
		c.item_BG_image_obj = c.item_BG_image.gameObject;
		c.active_sprite = new Sprite();
		c.mh00_button = Item(c.BUTTON_Electron);
		// The first item starts white, not gray.
		c.mh00_button.image.color = Color.white;
		c.mhA_button = new[] { Item(c.BUTTON_Buckshot), Item(c.BUTTON_Explosive), Item(c.BUTTON_Photon), Item(c.BUTTON_Rocket), Item(c.BUTTON_Cluster) };
		c.mhB_button = new[] { Item(c.BUTTON_HealthUp0), Item(c.BUTTON_TripleJump), Item(c.BUTTON_HealthUp2), Item(c.BUTTON_Ammo) };
		c.mhC_button = new[] { Item(c.BUTTON_Firebullet), Item(c.BUTTON_Grenade), Item(c.BUTTON_Fireblast), Item(c.BUTTON_Laser), Item(c.BUTTON_Firebomb) };
		c.mhA_item_image = Icons(5);
		c.mhB_item_image = Icons(4);
		c.mhC_item_image = Icons(5);
		c.mhA_padlock = Padlocks(5);
		c.mhB_padlock = Padlocks(4);
		c.mhC_padlock = Padlocks(5);
		c.watchvideo_button = Item(c.PlayVideo).gameObject;
		c.SkillTree = c.gameObject;
	});

	static void Click(Button button) => button.onClick.Invoke();

	[Fact]
	public void WatchedVideoUnlocksTheItemAndTheNextPadlock()
	{
		Stuff.weapon_id_UNITED[2] = "armed";
		var panel = Panel();
		// 0.6 s passes the panel's half-second wait, so the clicks count.
		Run(0.6f);

		Click(panel.mhA_button[0]);
		Assert.Equal("Buckshot", panel.text_title.text);
		Assert.True(panel.watchvideo_button.activeSelf);

		Click(panel.watchvideo_button.GetComponent<Button>());
		// After the rewarded video, Buckshot turns active, the next padlock in its row hides, slot
		// 4 reads skill, two items count as active and the check string is cleared.
		Run(0.4f);

		Assert.Contains("Supersonic.Agent.showRewardedVideo()", Engine.effects);
		Assert.Equal("ACTIVATED", panel.text_videostatus.text);
		Assert.Equal(panel.active_color, panel.mhA_button[0].image.color);
		Assert.False(panel.mhA_padlock[1].activeSelf);
		Assert.Equal("skill", Stuff.weapon_id_UNITED[4]);
		Assert.Equal(2, Stuff.activated_amnt);
		Assert.Equal(string.Empty, Stuff.skill_unlocked_CHECK);
		// The button stays hovered with the Animation transition and returns to ColorTint within 2
		// s.
		Assert.True(panel.mhA_button[0].isPointerInside);
		Assert.Equal(Selectable.Transition.Animation, panel.mhA_button[0].transition);
		Run(2f);
		Assert.Equal(Selectable.Transition.ColorTint, panel.mhA_button[0].transition);
	}

	[Fact]
	public void ItemInfoSaysLockedActivatedOrNoVideo()
	{
		Stuff.weapon_id_UNITED[2] = "armed";
		var panel = Panel();
		Run(0.6f);

		Click(panel.mhA_button[1]);
		// The second A item is locked while the first is not unlocked.
		Assert.Equal("Item is LOCKED.\nPlease unlock the previous item first.", panel.text_videostatus.text);

		Click(panel.mh00_button);
		Assert.Equal("ACTIVATED", panel.text_videostatus.text);

		// With no video available, the panel shows an apology, hides the watch button and sends
		// no_Video.
		Supersonic.Agent.rewardedVideoAvailable = false;
		Click(panel.mhB_button[0]);
		Assert.Equal("Sorry, no videos available.\nPlease try again later.", panel.text_videostatus.text);
		Assert.False(panel.watchvideo_button.activeSelf);
		Assert.Contains("GameAnalytics.NewDesignEvent(no_Video)", Engine.effects);
	}

	[Fact]
	public void OfflinePanelAsksForARestartAndIgnoresTaps()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		var panel = Panel();
		Run(0.6f);

		Click(panel.mh00_button);

		// Offline, the panel shows the restart message and the click leaves the title empty.
		Assert.Equal("No internet connection.\n\nTo watch Videos, please restart this game with wifi on.", panel.text_networkstatus.text);
		Assert.Equal(string.Empty, panel.text_title.text);
	}

	[Fact]
	public void PanelTakesTapsHalfASecondAfterOpeningAndCloses()
	{
		var panel = Panel();
		Run(0.3f);
		Click(panel.mh00_button);
		// At 0.3 s the click is ignored; by 0.6 s it shows the title.
		Assert.Equal(string.Empty, panel.text_title.text);

		Run(0.3f);
		Click(panel.mh00_button);
		Assert.Equal("Electron Bullets", panel.text_title.text);

		panel.ClosePanel();
		Assert.False(panel.SkillTree.activeSelf);
		// After ClosePanel and reactivation, an immediate click is ignored again, so reopening
		// restarts the wait.
		panel.SkillTree.SetActive(true);
		Click(panel.mh00_button);
		Assert.Equal(string.Empty, panel.text_title.text);
	}

	[Fact]
	public void ACheckThatDoesNotMatchTheIdIsIgnored()
	{
		Stuff.weapon_id_UNITED[2] = "armed";
		var panel = Panel();
		Stuff.skill_unlocked_ID = "A0";
		// An ID of A0 paired with a check that does not match is not applied, and the check stays
		// as it was.
		Stuff.skill_unlocked_CHECK = "1234B012";

		Run(0.5f);

		Assert.NotEqual(panel.active_color, panel.mhA_button[0].image.color);
		Assert.Equal("1234B012", Stuff.skill_unlocked_CHECK);
	}

	[Fact]
	public void SavedUnlocksAreReplayedWhenThePanelOpens()
	{
		Stuff.weapon_id_UNITED[2] = "armed";
		Stuff.weapon_id_UNITED[4] = "skill";
		Stuff.new_bonus_items[1] = "unerror";
		Stuff.weapon_id_UNITED[3] = "armed";

		// No Run is needed: the saved markers are replayed as soon as the panel is put, giving
		// four active items.
		var panel = Panel();

		Assert.Equal(panel.active_color, panel.mh00_button.image.color);
		Assert.Equal(panel.active_color, panel.mhA_button[0].image.color);
		Assert.False(panel.mhA_padlock[1].activeSelf);
		Assert.False(panel.mhB_padlock[0].activeSelf);
		Assert.Equal(panel.active_color, panel.mhB_button[3].image.color);
		Assert.Equal(panel.active_color, panel.mhC_button[0].image.color);
		Assert.NotEqual(panel.active_color, panel.mhC_button[1].image.color);
		Assert.Equal(4, Stuff.activated_amnt);
	}

	[Fact]
	public void LoadLevelGoesThroughThePreScreenFromTheLoadLevelScene()
	{
		var panel = Panel();
		panel.LoadLevel();
		// With no level set, LoadLevel loads nothing.
		Assert.Empty(Loads);

		panel.level = "3";
		Application.loadedLevelName = "LoadLevel";
		panel.LoadLevel();
		Application.loadedLevelName = "Menu";
		panel.LoadLevel();

		// From the LoadLevel scene, level 3 goes through pre_screen_level3; from elsewhere it
		// loads 3 directly, and the skill count is sent either way.
		Assert.Equal(new[] { "Application.LoadLevel(pre_screen_level3)", "Application.LoadLevel(3)" }, Loads);
		Assert.Contains("GameAnalytics.NewDesignEvent(SkillsAmnt:0)", Engine.effects);
	}

	[Fact]
	public void CleanSkillTreeTurnsVideoUnlocksBack()
	{
		Stuff.activated_amnt = 6;
		Stuff.bonus_items = new[] { "skill", "skill", "bought", "skill" };
		Stuff.weapon_id_UNITED[14] = "skill";
		Stuff.weapon_id_UNITED[2] = "armed";
		Stuff.new_bonus_items = new[] { "skill", "skill", "skill" };

		// One frame resets the count to 0 and rewrites skill markers; index 0 of bonus_items and
		// new_bonus_items keeps skill, while bought and armed stay.
		Put<CleanSkillTree>();
		Engine.Frame();

		Assert.Equal(0, Stuff.activated_amnt);
		Assert.Equal(new[] { "skill", "kj245fds", "bought", "kj245fds" }, Stuff.bonus_items);
		Assert.Equal("t3r67sd", Stuff.weapon_id_UNITED[14]);
		Assert.Equal("armed", Stuff.weapon_id_UNITED[2]);
		Assert.Equal(new[] { "skill", "sdfjkgh4", "jhg456d" }, Stuff.new_bonus_items);
	}

	[Fact]
	public void KeysSendPointerEventsAndSubmitToTheButton()
	{
		var button = Item(() => Engine.Effect("clicked"));
		Put<test_button_animation>(t => t.button = button);

		// Holding H enters the pointer and pressing U leaves; holding P presses the pointer and
		// releasing it lifts; S submits, which clicks once.
		Input.keys.Add(KeyCode.H);
		Engine.Frame();
		Assert.True(button.isPointerInside);
		Input.keys.Clear();
		Press(KeyCode.U);
		Assert.False(button.isPointerInside);

		Input.keys.Add(KeyCode.P);
		Engine.Frame();
		Assert.True(button.isPointerDown);
		Input.keys.Clear();
		Engine.Frame();
		Assert.False(button.isPointerDown);

		Press(KeyCode.S);
		Assert.Equal(new[] { "clicked()" }, Engine.effects);
	}
}
