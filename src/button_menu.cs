/*
 * Handles clicks on menu sprites and picks the action from the clicked object's name. Numbered
 * level tiles start a level, arrows page through levels or spheres with a click sound, and the
 * other names drive play, back, settings, sound, credits and quit on the camera's menu_ui. Start
 * restores the saved level-strip position and caches menu_ui before any click, so the click
 * branches that use the instance depend on that lookup. Whether the credits are shown is kept in
 * menu_ui.credit, which is switched along with the camera Animator's credit_on and credit_off
 * states.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class button_menu : MonoBehaviour {
	/// <summary>
	/// Looked up on the Main Camera in Start, and used by every click branch except the static
	/// menu_ui calls.
	/// </summary>
	private menu_ui men_ui;

	static Dictionary<string, int> dn;
	void Start()
	{
		
		// Only the left level arrow restores the saved horizontal offset, so it is applied once
		// even though many buttons share this script. The lookup walks three first children deep
		// from the Main Camera to reach the RectTransform.
		if (gameObject.name == "sageata_menu_stanga" && PlayerPrefs.HasKey ("pos_level_start")) {
			GameObject.Find ("Main Camera").transform.GetChild (0).GetChild (0).GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (PlayerPrefs.GetInt ("pos_level_start"), 0);
		}

		men_ui = GameObject.Find("Main Camera").GetComponent<menu_ui>();

	}
	/// <summary>
	/// Unity calls this on a mouse press over the object's collider. Names not matched below do
	/// nothing.
	/// </summary>
	void OnMouseDown()
	{
		switch (gameObject.name)
		{
		// Level tiles are named by their number and pass that number plus one, so tile "5" calls
		// UploadLevel(6, tile).
		case "1":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);

			break;
		case "2":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);
			break;
		case "3":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);

			break;
		case "4":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);
			break;
		case "5":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);

			break;
		case "6":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);
			break;
		case "7":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);

			break;
		case "8":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);
			break;
		case "9":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);

			break;
		case "10":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);
			break;
		case "11":
			men_ui.UploadLevel (int.Parse(this.gameObject.name) + 1, this.gameObject);
			break;
		case "12":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "13":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "14":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "15":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "16":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "17":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "18":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "19":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "20":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "21":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "22":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "23":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "24":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "25":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "26":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "27":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "28":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "29":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		case "30":
			men_ui.UploadLevel(int.Parse(this.gameObject.name) + 1,this.gameObject);
			break;
		// ChangeLevels gets the arrow's own name to tell the direction. The click sound plays only
		// while the arrow sprite is more than half opaque.
		case "sageata_menu_dreapta":
			men_ui.ChangeLevels (this.gameObject.name);
			if (this.GetComponent<SpriteRenderer>().color.a > 0.5f)
				GameObject.Find ("audio").GetComponent<audio> ().button_meniu ();
			break;
		case "sageata_menu_stanga":
			men_ui.ChangeLevels (this.gameObject.name);

			if (this.GetComponent<SpriteRenderer>().color.a > 0.5f)
				GameObject.Find ("audio").GetComponent<audio>().button_meniu ();
			break;
		case "arrow_menu_sphere_right":
			if(this.GetComponent<SpriteRenderer>().color.a > 0.5f)
				GameObject.Find ("audio").GetComponent<audio>().button_meniu ();
			// The arrow passes itself to change_sphere on all_sphe instead of a direction value.
			GameObject.Find ("all_sphe").GetComponent<transf_event>().change_sphere(this.gameObject);
			break;
		case "arrow_menu_sphere_left":
			if(this.GetComponent<SpriteRenderer>().color.a > 0.5f)
				GameObject.Find ("audio").GetComponent<audio>().button_meniu ();
			GameObject.Find ("all_sphe").GetComponent<transf_event>().change_sphere(this.gameObject);
			break;
		case "play_menu":
			// Play and Settings are called on the menu_ui type, not on the cached instance.
			menu_ui.Play();
			menu_ui.Settings(this.gameObject.name);

			// Find returns null when no active object named rate exists, so the flag is set only
			// when one is present. Play clears it and back_menu sets it again.
			if (GameObject.Find("rate"))
				GameObject.Find("rate").GetComponent<rate>().b_rate = false;

			if(men_ui.credit)
			{
				GameObject.Find("Main Camera").GetComponent<Animator>().Play("credit_off",4);
				men_ui.credit = false;
			}

			break;
		case "quit_game":
			men_ui.Quit();
			break;
		case "back_menu":
			if (GameObject.Find("rate"))
				GameObject.Find("rate").GetComponent<rate>().b_rate = true;
			// Back_menu runs as a coroutine on this component, so it stops if this object is
			// disabled or destroyed.
			StartCoroutine(men_ui.Back_menu());
			break;
		case "settings_gear":
			menu_ui.Settings(this.gameObject.name);
			if(men_ui.credit)
			{
				GameObject.Find("Main Camera").GetComponent<Animator>().Play("credit_off",4);
				men_ui.credit = false;
			}
			break;
		case "settings":
			menu_ui.Settings(this.gameObject.name);
			if(men_ui.credit)
			{
				GameObject.Find("Main Camera").GetComponent<Animator>().Play("credit_off",4);
				men_ui.credit = false;
			}
			break;
		case "settings_music":
			men_ui.Music_settings();
			break;
		case "settings_sound":
			men_ui.Sound_settings();
			break;
		case "select":
			men_ui.Select(gameObject);
			break;
		case "copyright":

			// Toggles the credits: credit_on when hidden, credit_off when shown, keeping
			// men_ui.credit matched to the animation played.
			if(!men_ui.credit)
			{
				GameObject.Find("Main Camera").GetComponent<Animator>().Play("credit_on",4);
				men_ui.credit = true;
			}
			else
			{
				GameObject.Find("Main Camera").GetComponent<Animator>().Play("credit_off",4);
				men_ui.credit = false;
			}

			break;
		case "credit":
			
			// Counts credit clicks. The twentieth click and any later one meet the threshold, but
			// the lifehack key set below makes the unlock run only once per saved PlayerPrefs.
			men_ui.credit_scor++;

			if(men_ui.credit_scor >= 20 && !PlayerPrefs.HasKey("lifehack"))
			{
				print("lifehack");
				// Sets ainu to 9999999, shows 90/90 stars in both texts and records 30 open
				// levels.
				PlayerPrefs.SetInt("ainu",9999999);
				men_ui.ainu_text_.text = "9999999";
				men_ui.all_star = 90;
				GameObject.Find ("stels_menu").GetComponent<Text>().text = 90 + "/" + 90;
				GameObject.Find("all_stels_text").GetComponent<Text>().text = 90 + "/" + 90;
				PlayerPrefs.SetInt("lifehack",1);
				PlayerPrefs.SetInt("count_open_level",30);

				// Needs all_levels to hold at least 30 tiles and sprites_level at least four
				// sprites. Each tile gets sprite index 3 and sortingOrder 0.
				for(int i = 0; i != 30; i++)
				{
					men_ui.all_levels[i].GetComponent<SpriteRenderer>().sprite = men_ui.sprites_level[3];
					men_ui.all_levels[i].GetComponent<SpriteRenderer>().sortingOrder = 0;
				}
			}
			break;
		}
		
	}
	
	
	

}
