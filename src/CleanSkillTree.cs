/*
 * Resets the activation count and replaces each "skill" marker in the Stuff arrays with a fixed,
 * different string, so InitSkillTree no longer counts those entries as unlocked.
 */
using UnityEngine;

public class CleanSkillTree : MonoBehaviour
{
	void Start()
	{
		Stuff.activated_amnt = 0;

		// Covers bonus_items 1–3 and weapon_id_UNITED 0–14, so those arrays need at least 4 and 15
		// entries.
		for(int a = 1; a < 4; a ++)
		{
			if(Stuff.bonus_items[a] == "skill")
			{
				Stuff.bonus_items[a] = "kj245fds";
			}
		}

		for(int a = 0; a < 15; a ++)
		{
			if(Stuff.weapon_id_UNITED[a] == "skill")
			{
				Stuff.weapon_id_UNITED[a] = "t3r67sd";
			}
		}

		if(Stuff.new_bonus_items[2] == "skill")
		{
			Stuff.new_bonus_items[2] = "jhg456d";
		}

		if(Stuff.new_bonus_items[1] == "skill")
		{
			Stuff.new_bonus_items[1] = "sdfjkgh4";
		}
	}
}
