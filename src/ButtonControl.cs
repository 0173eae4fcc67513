/*
 * Runs a skill-tree panel. Tapping an icon shows that item's title, text and picture. It then
 * decides whether the item is locked, already activated, or can be activated by watching a
 * rewarded video. Unlock state lives in shared arrays on Stuff: InitSkillTree reads them at
 * wake-up to color buttons and lift padlocks, and VideoWatched writes "skill" into them after a
 * reward. A reward travels through CheckButton, ActivatePlayVideo (which stores Stuff.item_ID),
 * PlayVideo, the Supersonic reward event into VideoRewarded, and finally the VideoWatched poll,
 * which applies the unlock and clears the shared fields.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonControl : MonoBehaviour
{
	public UnityEngine.UI.Text text_title;
	public UnityEngine.UI.Text text_descript;
	public UnityEngine.UI.Text text_videostatus;
	public UnityEngine.UI.Text text_playlevel;
	public UnityEngine.UI.Text text_networkstatus;
	public UnityEngine.UI.Image item_image;
	public UnityEngine.UI.Image item_BG_image;
	public GameObject item_image_obj;
	public GameObject item_BG_image_obj;
	/// <summary>
	/// Doubles as activation state: CheckButton and the Unlock methods treat a button as activated
	/// when its image color equals this value.
	/// </summary>
	public Color active_color = new Color32(0, 255, 255, 255);
	public Sprite active_sprite;
	/// <summary>
	/// ShowInfo indexes these by the digit of the item ID, so each array needs one sprite per item
	/// in its row: 5 for A and C, 4 for B.
	/// </summary>
	public Sprite[] sprites_A = new Sprite[5];
	public Sprite[] sprites_B = new Sprite[4];
	public Sprite[] sprites_C = new Sprite[5];
	public Sprite[] sprites_default = new Sprite[3];
	public UnityEngine.UI.Button mh00_button;
	/// <summary>
	/// Rows A, B and C of buttons, item images and padlocks are indexed in parallel by the item's
	/// digit, and an active padlock means the item is locked.
	/// </summary>
	public UnityEngine.UI.Button[] mhA_button = new UnityEngine.UI.Button[5];
	public UnityEngine.UI.Button[] mhB_button = new UnityEngine.UI.Button[4];
	public UnityEngine.UI.Button[] mhC_button = new UnityEngine.UI.Button[5];
	public UnityEngine.UI.Image[] mhA_item_image = new UnityEngine.UI.Image[5];
	public UnityEngine.UI.Image[] mhB_item_image = new UnityEngine.UI.Image[4];
	public UnityEngine.UI.Image[] mhC_item_image = new UnityEngine.UI.Image[5];
	public GameObject[] mhA_padlock = new GameObject[5];
	public GameObject[] mhB_padlock = new GameObject[4];
	public GameObject[] mhC_padlock = new GameObject[5];
	public GameObject watchvideo_button;
	/// <summary>
	/// String form of Application.internetReachability, read once in Awake. "NotReachable" turns
	/// off info display and video offers for the life of this component.
	/// </summary>
	private string network_on;
	public GameObject SkillTree;
	/// <summary>
	/// Gate for ShowInfo. It stays false until half a second after each OnEnable and is reset by
	/// ClosePanel.
	/// </summary>
	bool can_push;
	/// <summary>
	/// Scene to load from LoadLevel; while it is empty that method does nothing.
	/// </summary>
	public string level = string.Empty;
	public AudioClip audio_activate;
	public AudioClip audio_bleep;
	public AudioClip audio_blop;

	void Awake()
	{
		can_push = false;

		InitSkillTree();

		// Polls every 0.3 s, first after 0.1 s, for a reward that VideoRewarded has left in Stuff.
		InvokeRepeating("VideoWatched", 0.1f, 0.3f);

		// The handler only records which item was rewarded; the unlock and the UI changes happen
		// on the next VideoWatched poll.
		Supersonic.Agent.onRewardedVideoAdRewardedEvent += VideoRewarded;

		// Must be set here because OnEnable runs right after Awake, and its CleanSkillTree reads
		// this value.
		network_on = string.Empty + Application.internetReachability;
	}

	void Start()
	{
		CleanSkillTree();
	}

	void OnEnable()
	{
		CleanSkillTree();

		// Each time the panel is enabled, ShowInfo ignores icon taps until this half-second delay
		// ends.
		StartCoroutine(TimeWait());
	}

	IEnumerator TimeWait()
	{
		yield return new WaitForSeconds(0.5f);

		can_push = true;
	}

	void CleanSkillTree()
	{	
		item_image_obj.SetActive(false);

		item_BG_image_obj.SetActive(false);

		text_title.text = string.Empty;

		text_descript.text = string.Empty;

		text_videostatus.text = string.Empty;

		watchvideo_button.SetActive(false);

		// The prompt or the offline notice depends only on the reachability read in Awake, so a
		// change of connection after wake-up is not picked up here.
		if(network_on != "NotReachable")
		{
			text_networkstatus.text = "Select an icon on the left\nto activate.";
		}
		else
		{
			text_networkstatus.text = "No internet connection.\n\nTo watch Videos, please restart this game with wifi on.";
		}
	}

	void OnApplicationPause(bool pauseState)
	{
		
	}

	/// <summary>
	/// Rebuilds button state from Stuff: an entry holding its permanent value ("armed", "bought",
	/// or "unerror" for B3) or "skill" unlocks its item, and each unlock adds 1 to
	/// Stuff.activated_amnt. The index map (00 to weapon_id_UNITED[2]; A0–A4 to 4, 5, 7, 9, 12; B0
	/// to bonus_items[2], B1 to bonus_items[1], B2 to new_bonus_items[2], B3 to new_bonus_items[1];
	/// C0–C4 to weapon 3, 6, 8, 10, 11) must match the one in VideoWatched.
	/// </summary>
	public void InitSkillTree()
	{
		text_videostatus.text = string.Empty;

		if(Stuff.weapon_id_UNITED[2] == "armed" || Stuff.weapon_id_UNITED[2] == "skill")
		{
			Unlock_00();
		}


		if(Stuff.weapon_id_UNITED[4] == "armed" || Stuff.weapon_id_UNITED[4] == "skill")
		{
			Unlock_A(0);
		}

		if(Stuff.weapon_id_UNITED[5] == "armed" || Stuff.weapon_id_UNITED[5] == "skill")
		{
			Unlock_A(1);
		}

		if(Stuff.weapon_id_UNITED[7] == "armed" || Stuff.weapon_id_UNITED[7] == "skill")
		{
			Unlock_A(2);
		}

		if(Stuff.weapon_id_UNITED[9] == "armed" || Stuff.weapon_id_UNITED[9] == "skill")
		{
			Unlock_A(3);
		}

		if(Stuff.weapon_id_UNITED[12] == "armed" || Stuff.weapon_id_UNITED[12] == "skill")
		{
			Unlock_A(4);
		}


		if(Stuff.bonus_items[2] == "bought" || Stuff.bonus_items[2] == "skill")
		{
			Unlock_B(0);
		}

		if(Stuff.bonus_items[1] == "bought" || Stuff.bonus_items[1] == "skill")
		{
			Unlock_B(1);
		}

		if(Stuff.new_bonus_items[2] == "bought" || Stuff.new_bonus_items[2] == "skill")
		{
			Unlock_B(2);
		}

		if(Stuff.new_bonus_items[1] == "unerror" || Stuff.new_bonus_items[1] == "skill")
		{
			Unlock_B(3);
		}


		if(Stuff.weapon_id_UNITED[3] == "armed" || Stuff.weapon_id_UNITED[3] == "skill")
		{
			Unlock_C(0);
		}

		if(Stuff.weapon_id_UNITED[6] == "armed" || Stuff.weapon_id_UNITED[6] == "skill")
		{
			Unlock_C(1);
		}

		if(Stuff.weapon_id_UNITED[8] == "armed" || Stuff.weapon_id_UNITED[8] == "skill")
		{
			Unlock_C(2);
		}

		if(Stuff.weapon_id_UNITED[10] == "armed" || Stuff.weapon_id_UNITED[10] == "skill")
		{
			Unlock_C(3);
		}

		if(Stuff.weapon_id_UNITED[11] == "armed" || Stuff.weapon_id_UNITED[11] == "skill")
		{
			Unlock_C(4);
		}
	}


	/// <summary>
	/// The two default bullets have no video path and always show as activated.
	/// </summary>
	public void BUTTON_bullet()
	{
		ShowInfo("d0");

		AlreadyActivated();
	}


	public void BUTTON_magnum()
	{
		ShowInfo("d1");

		AlreadyActivated();
	}


	/// <summary>
	/// Each remaining icon handler shows its info and then runs CheckButton with the same
	/// two-character ID: "00", or a row letter followed by an index digit.
	/// </summary>
	public void BUTTON_Electron()
	{
		ShowInfo("00");

		CheckButton("00");
	}


	public void BUTTON_Buckshot()
	{
		ShowInfo("A0");

		CheckButton("A0");
	}


	public void BUTTON_Explosive()
	{
		ShowInfo("A1");

		CheckButton("A1");
	}


	public void BUTTON_Photon()
	{
		ShowInfo("A2");

		CheckButton("A2");
	}


	public void BUTTON_Rocket()
	{
		ShowInfo("A3");

		CheckButton("A3");
	}


	public void BUTTON_Cluster()
	{
		ShowInfo("A4");

		CheckButton("A4");
	}


	public void BUTTON_HealthUp0()
	{
		ShowInfo("B0");

		CheckButton("B0");
	}


	public void BUTTON_TripleJump()
	{
		ShowInfo("B1");

		CheckButton("B1");
	}


	public void BUTTON_HealthUp2()
	{
		ShowInfo("B2");

		CheckButton("B2");
	}


	public void BUTTON_Ammo()
	{
		ShowInfo("B3");

		CheckButton("B3");
	}


	public void BUTTON_Firebullet()
	{
		ShowInfo("C0");

		CheckButton("C0");
	}


	public void BUTTON_Grenade()
	{
		ShowInfo("C1");

		CheckButton("C1");
	}


	public void BUTTON_Fireblast()
	{
		ShowInfo("C2");

		CheckButton("C2");
	}


	public void BUTTON_Laser()
	{
		ShowInfo("C3");

		CheckButton("C3");
	}


	public void BUTTON_Firebomb()
	{
		ShowInfo("C4");

		CheckButton("C4");
	}


	/// <summary>
	/// Does nothing while offline. For "00" it only compares the button color. For a row item it
	/// checks the padlock first, then the color: a padlocked item reports locked, one not yet in
	/// active_color is offered a video, and an active one reports activated.
	/// </summary>
	void CheckButton(string which_button)
	{
		if(network_on != "NotReachable")
		{
			if(which_button == "00")
			{
				if(mh00_button.image.color != active_color)
				{
					ActivatePlayVideo(which_button);
				}
				else
				{
					AlreadyActivated();
				}
			}
			else
			{
				// For example, "C3" gives index 3 and row C, so mhC_padlock[3] and mhC_button[3]
				// are examined. The text after the letter must parse as an integer within the
				// row's array length, or int.Parse or the indexing throws.
				int w_number = int.Parse(which_button.Substring(1));

				switch(which_button.Substring(0, 1))
				{
					case "A":

						if(mhA_padlock[w_number].activeSelf)
						{
							SkillLocked();
						}
						else
						{
							if(mhA_button[w_number].image.color != active_color)
							{
								ActivatePlayVideo(which_button);
							}
							else
							{
								if(mhA_button[w_number].image.color == active_color)
								{
									AlreadyActivated();
								}
							}
						}

					break;

					case "B":

						if(mhB_padlock[w_number].activeSelf)
						{
							SkillLocked();
						}
						else
						{
							if(mhB_button[w_number].image.color != active_color)
							{
								ActivatePlayVideo(which_button);
							}
							else
							{
								if(mhB_button[w_number].image.color == active_color)
								{
									AlreadyActivated();
								}
							}
						}

					break;

					case "C":

						if(mhC_padlock[w_number].activeSelf)
						{
							SkillLocked();
						}
						else
						{
							if(mhC_button[w_number].image.color != active_color)
							{
								ActivatePlayVideo(which_button);
							}
							else
							{
								if(mhC_button[w_number].image.color == active_color)
								{
									AlreadyActivated();
								}
							}
						}

					break;
				}
			}
		}
	}


	/// <summary>
	/// Acts only while the info area is shown. With a video ready, it stores the ID in
	/// Stuff.item_ID so VideoRewarded knows which item the reward belongs to, and it shows the
	/// watch button. Otherwise it hides the button and shows the no-video message. Each outcome is
	/// passed by name to Track.SingleEvent.
	/// </summary>
	void ActivatePlayVideo(string w_button)
	{
		if(item_BG_image_obj.activeSelf)
		{
			item_BG_image.color = Color.white;
			
			
			if(Supersonic.Agent.isRewardedVideoAvailable())
			{
				Stuff.item_ID = w_button;
				
				watchvideo_button.SetActive(true);

				text_videostatus.text = string.Empty;

				Track.SingleEvent("has_Video");
			}
			else
			{
				watchvideo_button.SetActive(false);

				text_videostatus.text = "Sorry, no videos available.\nPlease try again later.";

				Track.SingleEvent("no_Video");
			}
		}
		else
		{
			watchvideo_button.SetActive(false);
			
			text_videostatus.text = string.Empty;
		}
	}

	/// <summary>
	/// Wired to the watch button. The reward does not come back as a return value; it arrives later
	/// through the onRewardedVideoAdRewardedEvent handler.
	/// </summary>
	public void PlayVideo()
	{
		audio.clip = audio_blop;
		
		audio.Play();
		
		Supersonic.Agent.showRewardedVideo();
	}


	/// <summary>
	/// With the info area shown, writes ACTIVATED and tints the background to active_color;
	/// otherwise it only clears the status. The watch button is hidden in both cases.
	/// </summary>
	void AlreadyActivated()
	{
		if(item_BG_image_obj.activeSelf)
		{
			watchvideo_button.SetActive(false);
			
			text_videostatus.text = "ACTIVATED";
			
			item_BG_image.color = active_color;
		}
		else
		{
			watchvideo_button.SetActive(false);
			
			text_videostatus.text = string.Empty;
		}
	}


	/// <summary>
	/// Same pattern as AlreadyActivated, but with the locked message and a white background.
	/// </summary>
	void SkillLocked()
	{	
		if(item_BG_image_obj.activeSelf)
		{
			watchvideo_button.SetActive(false);
			
			text_videostatus.text = "Item is LOCKED.\nPlease unlock the previous item first.";
			
			item_BG_image.color = Color.white;
		}
		else
		{
			watchvideo_button.SetActive(false);
			
			text_videostatus.text = string.Empty;
		}
	}


	/// <summary>
	/// The rewarded-video result for the item on offer: 4 random digits, its ID, 2 random digits.
	/// </summary>
	void VideoRewarded()
	{
		// The plain ID tells VideoWatched which item to unlock.
		Stuff.skill_unlocked_ID = Stuff.item_ID;

		// Example: item "A3" with random draws 37 and 5 gives "0037A305". VideoWatched accepts it
		// only if it is 8 characters long and characters 4–5 equal skill_unlocked_ID.
		Stuff.skill_unlocked_CHECK = Random.Range(0, 10000).ToString("D4") + Stuff.item_ID + Random.Range(0, 100).ToString("D2");
	}


	/// <summary>
	/// Applies a recorded reward. It marks the item activated, writes "skill" into the matching
	/// Stuff entry unless that entry already holds its permanent value, and plays a hover animation
	/// on the button. It then clears both shared fields.
	/// </summary>
	void VideoWatched()
	{
		if(Stuff.skill_unlocked_ID != string.Empty && Stuff.skill_unlocked_CHECK.Length == 8 && Stuff.skill_unlocked_ID == Stuff.skill_unlocked_CHECK.Substring(4, 2))
		{
			// Sent below as a synthetic pointer-enter so the unlocked button plays its animation.
			PointerEventData pointer_event = new PointerEventData(EventSystem.current);

			audio.clip = audio_activate;

			audio.Play();

			AlreadyActivated();
			
			if(Stuff.skill_unlocked_ID == "00")
			{
				Unlock_00();

				// A permanent "armed" value is kept; any other value is overwritten with "skill",
				// a marker that CleanSkillTree later replaces.
				if(Stuff.weapon_id_UNITED[2] != "armed")
				{
					Stuff.weapon_id_UNITED[2] = "skill";
				}
				
				
				// The button switches to animation transitions for the simulated hover, and
				// Revert00 restores color-tint transitions 2 seconds later.
				mh00_button.transition = Selectable.Transition.Animation;
				
				ExecuteEvents.Execute(mh00_button.gameObject, pointer_event, ExecuteEvents.pointerEnterHandler);
				
				StartCoroutine(Revert00());
			}
			else
			{
				// For example, "B2" gives index 2 in row B, which unlocks B2 and writes
				// new_bonus_items[2].
				int which_button = int.Parse(Stuff.skill_unlocked_ID.Substring(1));
				
				switch(Stuff.skill_unlocked_ID.Substring(0, 1))
				{
					case "A":

						Unlock_A(which_button);

						switch(which_button)
						{
							case 0:

								if(Stuff.weapon_id_UNITED[4] != "armed")
								{
									Stuff.weapon_id_UNITED[4] = "skill";
								}

							break;

							case 1:

								if(Stuff.weapon_id_UNITED[5] != "armed")
								{
									Stuff.weapon_id_UNITED[5] = "skill";
								}

							break;

							case 2:

								if(Stuff.weapon_id_UNITED[7] != "armed")
								{
									Stuff.weapon_id_UNITED[7] = "skill";
								}

							break;

							case 3:

								if(Stuff.weapon_id_UNITED[9] != "armed")
								{
									Stuff.weapon_id_UNITED[9] = "skill";
								}

							break;

							case 4:

								if(Stuff.weapon_id_UNITED[12] != "armed")
								{
									Stuff.weapon_id_UNITED[12] = "skill";
								}

							break;
						}
						
						
						mhA_button[which_button].transition = Selectable.Transition.Animation;
						
						ExecuteEvents.Execute(mhA_button[which_button].gameObject, pointer_event, ExecuteEvents.pointerEnterHandler);
						
						StartCoroutine(Revert_A(which_button));

					break;

					case "B":

						Unlock_B(which_button);

						switch(which_button)
						{
							case 0:

								if(Stuff.bonus_items[2] != "bought")
								{
									Stuff.bonus_items[2] = "skill";
								}

							break;
							
							case 1:
								
								if(Stuff.bonus_items[1] != "bought")
								{
									Stuff.bonus_items[1] = "skill";
								}
								
							break;

							case 2:
								
								if(Stuff.new_bonus_items[2] != "bought")
								{
									Stuff.new_bonus_items[2] = "skill";
								}
								
							break;

							case 3:
								
								// B3 treats "unerror" as its permanent value, matching the check
								// in InitSkillTree.
								if(Stuff.new_bonus_items[1] != "unerror")
								{
									Stuff.new_bonus_items[1] = "skill";
								}
								
							break;
						}
						
						
						mhB_button[which_button].transition = Selectable.Transition.Animation;
						
						ExecuteEvents.Execute(mhB_button[which_button].gameObject, pointer_event, ExecuteEvents.pointerEnterHandler);
						
						StartCoroutine(Revert_B(which_button));

					break;

					case "C":

						Unlock_C(which_button);
						
						switch(which_button)
						{
							case 0:

								if(Stuff.weapon_id_UNITED[3] != "armed")
								{
									Stuff.weapon_id_UNITED[3] = "skill";
								}

							break;

							case 1:

								if(Stuff.weapon_id_UNITED[6] != "armed")
								{
									Stuff.weapon_id_UNITED[6] = "skill";
								}

							break;

							case 2:

								if(Stuff.weapon_id_UNITED[8] != "armed")
								{
									Stuff.weapon_id_UNITED[8] = "skill";
								}

							break;

							case 3:

								if(Stuff.weapon_id_UNITED[10] != "armed")
								{
									Stuff.weapon_id_UNITED[10] = "skill";
								}

							break;

							case 4:

								if(Stuff.weapon_id_UNITED[11] != "armed")
								{
									Stuff.weapon_id_UNITED[11] = "skill";
								}

							break;
						}
						
						
						mhC_button[which_button].transition = Selectable.Transition.Animation;
						
						ExecuteEvents.Execute(mhC_button[which_button].gameObject, pointer_event, ExecuteEvents.pointerEnterHandler);
						
						StartCoroutine(Revert_C(which_button));

					break;
				}
			}
			
			// Clearing both fields stops the next poll from matching, so each reward is applied
			// once.
			Stuff.skill_unlocked_ID = string.Empty;
			
			Stuff.skill_unlocked_CHECK = string.Empty;
		}
	}


	/// <summary>
	/// Activates the root button and lifts the padlock on index 0 of each row. An item that is
	/// already active keeps its active_color rather than being whitened.
	/// </summary>
	void Unlock_00()
	{
		mh00_button.image.sprite = active_sprite;

		mh00_button.image.color = active_color;

		if(mhA_button[0].image.color != active_color)
		{
			mhA_button[0].image.color = Color.white;

			mhA_item_image[0].color = Color.white;

			mhA_padlock[0].SetActive(false);
		}

		if(mhB_button[0].image.color != active_color)
		{
			mhB_button[0].image.color = Color.white;
			
			mhB_item_image[0].color = Color.white;
			
			mhB_padlock[0].SetActive(false);
		}

		if(mhC_button[0].image.color != active_color)
		{
			mhC_button[0].image.color = Color.white;
			
			mhC_item_image[0].color = Color.white;
			
			mhC_padlock[0].SetActive(false);
		}

		Stuff.activated_amnt ++;
	}


	/// <summary>
	/// Activates A[ID] and opens the next item. For example, Unlock_A(2) activates A2 and
	/// unpadlocks A3 unless A3 is already active; index 4 has no next item. Every call adds 1 to
	/// Stuff.activated_amnt.
	/// </summary>
	void Unlock_A(int ID)
	{
		mhA_button[ID].image.sprite = active_sprite;

		mhA_button[ID].image.color = active_color;

		mhA_item_image[ID].color = Color.white;

		mhA_padlock[ID].SetActive(false);

		if(ID < (mhA_button.Length - 1))
		{
			if(mhA_button[ID + 1].image.color != active_color)
			{
				mhA_button[ID + 1].image.color = Color.white;
				
				mhA_item_image[ID + 1].color = Color.white;
				
				mhA_padlock[ID + 1].SetActive(false);
			}
		}

		Stuff.activated_amnt ++;
	}


	/// <summary>
	/// Same steps as Unlock_A for row B, whose last index is 3.
	/// </summary>
	void Unlock_B(int ID)
	{
		mhB_button[ID].image.sprite = active_sprite;

		mhB_button[ID].image.color = active_color;

		mhB_item_image[ID].color = Color.white;

		mhB_padlock[ID].SetActive(false);

		if(ID < (mhB_button.Length - 1))
		{
			if(mhB_button[ID + 1].image.color != active_color)
			{
				mhB_button[ID + 1].image.color = Color.white;

				mhB_item_image[ID + 1].color = Color.white;

				mhB_padlock[ID + 1].SetActive(false);
			}
		}

		Stuff.activated_amnt ++;
	}


	/// <summary>
	/// Same steps as Unlock_A for row C, whose last index is 4.
	/// </summary>
	void Unlock_C(int ID)
	{
		mhC_button[ID].image.sprite = active_sprite;

		mhC_button[ID].image.color = active_color;

		mhC_item_image[ID].color = Color.white;

		mhC_padlock[ID].SetActive(false);

		if(ID < (mhC_button.Length - 1))
		{
			if(mhC_button[ID + 1].image.color != active_color)
			{
				mhC_button[ID + 1].image.color = Color.white;

				mhC_item_image[ID + 1].color = Color.white;

				mhC_padlock[ID + 1].SetActive(false);
			}
		}

		Stuff.activated_amnt ++;
	}


	/// <summary>
	/// Always plays the bleep, but fills the info area only when online and can_push is set. d0, d1
	/// and 00 take sprites_default[0..2], and each row item takes its own row's sprite at the same
	/// index. An unknown ID shows the area with its previous contents.
	/// </summary>
	void ShowInfo(string ItemID)
	{
		audio.clip = audio_bleep;
		
		audio.Play();

		if(network_on != "NotReachable" && can_push)
		{
			item_image_obj.SetActive(true);
			
			item_BG_image_obj.SetActive(true);
			
			text_networkstatus.text = string.Empty;
			
			switch(ItemID)
			{
				case "d0":
					
					text_title.text = "Regular Bullets";
					
					text_descript.text = "These bullets are light, but they do the job if you use enough.  Good thing you have infinite Regular Bullets.";
					
					item_image.sprite = sprites_default[0];
				break;
				
				case "d1":
					
					text_title.text = "Magnum Bullets";
					
					text_descript.text = "These bullets pack twice the punch of normal bullets and fly faster.  Unfortunately, because of their size, you can only hold 15 per clip.";

					item_image.sprite = sprites_default[1];
				break;
				
				case "00":
					
					text_title.text = "Electron Bullets";
					
					text_descript.text = "Made of highly charged electrons, these bullets can drop down, bounce, and even climb walls to find it's target.  They are great for raining down on bad beans.";

					item_image.sprite = sprites_default[2];
				break;
				
				case "A0":
					
					text_title.text = "Buckshot";
					
					text_descript.text = "When Bad Beans are too close for comfort, you can disperse them quickly with this burst weapon.  Each pellet does 5 damage, or 25 damage combined.";

					item_image.sprite = sprites_A[0];
				break;
				
				case "A1":
					
					text_title.text = "Exploding Bullets";
					
					text_descript.text = "These bullets are slow, but pack quite a wallop.  If you want to intimidate some bad beans, this is your bullet.";

					item_image.sprite = sprites_A[1];
				break;
				
				case "A2":
					
					text_title.text = "Photon Bullets";
					
					text_descript.text = "Straight out of science fiction, these bullets will fend off killer robots from outer space.  Just think of what they will do to bad beans.";

					item_image.sprite = sprites_A[2];
				break;
				
				case "A3":
					
					text_title.text = "Rockets";
					
					text_descript.text = "Rockets coming out of a hand gun?  Yeah, and you probably don't want to be standing in the way.  These rockets have powerful explosions with jet fire shrapnel.";

					item_image.sprite = sprites_A[3];
				break;
				
				case "A4":
					
					text_title.text = "Cluster Blast";
					
					text_descript.text = "This is a ridiculous weapon.  It launches 5 grenades for 50 damage each.  When they explode, each grenade launches out shrapnel that does an additional 50 damage.  Combined damage over 500!";

					item_image.sprite = sprites_A[4];
				break;

				case "B0":
					
					text_title.text = "Health Power Up 1";
					
					text_descript.text = "Tired of feeling like a wimp when a hail of bullets come flying at you.  Now you can toughen yourself up.  Start every new life with 150 health points instead of 100.";

					item_image.sprite = sprites_B[0];
				break;
				
				case "B1":
					
					text_title.text = "Triple Jump";
					
					text_descript.text = "Get superhero-like powers with the ability to jump 3 times without touching the ground.  These bad beans will think they have seen a ghost.";

					item_image.sprite = sprites_B[1];
				break;
				
				case "B2":
					
					text_title.text = "Health Power Up 2";
					
					text_descript.text = "Feeling like a tough guy?  Now you really can!  Start with 200 health points with every new life.";

					item_image.sprite = sprites_B[2];
				break;
				
				case "B3":
					
					text_title.text = "Unlimited Ammo";
					
					text_descript.text = "Tired of running out of bullets?  With Unlimited Ammo, you can shoot as much as you want and never run out!  This works on every Super Ammo you have activated.";

					item_image.sprite = sprites_B[3];
				break;

				case "C0":
					
					text_title.text = "Fire Bullets";
					
					text_descript.text = "More powerful and faster than Magnum Bullets, many bad beans have called these bullets 'Red Dragon Spit'.  Yep, they sure do hurt.";

					item_image.sprite = sprites_C[0];
				break;
				
				case "C1":
					
					text_title.text = "Grenades";
					
					text_descript.text = "Extremely powerful.  Not many beans can survive a direct blast from a grenade.  They are best used for raining down on bad beans below, or lobbed over obstacles for a deadly game of catch.";

					item_image.sprite = sprites_C[1];
				break;
				
				case "C2":
					
					text_title.text = "Fire Blast";
					
					text_descript.text = "Don't worry about aiming with this spread weapon.  One blast will scare off a lot of folks.  Hit one target with all 5 fireballs for a combined damage of 75.";

					item_image.sprite = sprites_C[2];
				break;
				
				case "C3":
					
					text_title.text = "Beam Splitter Laser";
					
					text_descript.text = "This weapon is almost unfair to have.  When this ultra dense laser hits a target, it splits into 8 seperate beams firing in all directions.  Great for impressing your friends with trick shots.";

					item_image.sprite = sprites_C[3];
				break;
				
				case "C4":
					
					text_title.text = "Fire Bomb";
					
					text_descript.text = "Also know as the Infernal Hurricane.  When this monster explodes, it launches out meteors of fire.  No one has seen it and lived to tell about it, unless you're the one who's throwing it.";

					item_image.sprite = sprites_C[4];
				break;
			}
		}
	}


	/// <summary>
	/// Reports the activation count before loading. From the scene named "LoadLevel" it goes to
	/// "pre_screen_level" plus level, so level "3" loads "pre_screen_level3"; from any other scene
	/// it loads level as a scene name.
	/// </summary>
	public void LoadLevel()
	{
		if(level != string.Empty)
		{
			audio.clip = audio_blop;

			audio.Play();

			Track.SingleEvent("SkillsAmnt:" + Stuff.activated_amnt);

			if(Application.loadedLevelName == "LoadLevel")
			{
				Application.LoadLevel("pre_screen_level" + level);
			}
			else
			{
				Application.LoadLevel(level);
			}
		}
	}


	/// <summary>
	/// With can_push cleared, taps are ignored until the delay after the next OnEnable ends.
	/// </summary>
	public void ClosePanel()
	{
		can_push = false;

		SkillTree.SetActive(false);
	}


	/// <summary>
	/// Restores color-tint transitions 2 seconds after VideoWatched switched the button to
	/// animation. Revert_A, Revert_B and Revert_C do the same for one row button each.
	/// </summary>
	IEnumerator Revert00()
	{
		yield return new WaitForSeconds(2f);

		mh00_button.transition = Selectable.Transition.ColorTint;
	}


	IEnumerator Revert_A(int button)
	{
		yield return new WaitForSeconds(2f);

		mhA_button[button].transition = Selectable.Transition.ColorTint;
	}


	IEnumerator Revert_B(int button)
	{
		yield return new WaitForSeconds(2f);
		
		mhB_button[button].transition = Selectable.Transition.ColorTint;
	}


	IEnumerator Revert_C(int button)
	{
		yield return new WaitForSeconds(2f);
		
		mhC_button[button].transition = Selectable.Transition.ColorTint;
	}
}
