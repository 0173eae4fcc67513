using UnityEngine;

/// <summary>
/// The game's shared state: static, so every scene and script reads and writes the same values.
/// </summary>
public static class Stuff {

	public static string myweapon;
	public static string lastlevel;
	public static string deviceID = SystemInfo.deviceUniqueIdentifier;
	public static string easysavePasswd = "YOUR_EASYSAVE_PASSWORD";

	// Set by the skill tree and the rewarded video; VideoWatched reads their lengths.
	public static string item_ID = string.Empty;
	public static string skill_unlocked_ID = string.Empty;
	public static string skill_unlocked_CHECK = string.Empty;

	public static int level_deaths;
	public static int level_kills;
	public static int activated_amnt;
	public static int loadlevels_MOGA_select;
	public static int options_MOGA_select;

	public static bool MOGA_connected;
	public static bool is_MOGA_Pro;
	public static bool volume_on = true;
	public static bool exit;

	public static float volume_fx = 1f;
	public static float volume_music = 1f;

	public static string[] weapon_id_UNITED = new string[15];
	public static string[] bonus_items = new string[4];
	public static string[] new_bonus_items = new string[3];
	public static string[] weapon_id = new string[1];
	public static string[] new_weapon_id = new string[1];
	public static int[] level_B = new int[1];
}
