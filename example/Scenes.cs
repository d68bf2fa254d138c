// The scenes of the build list as the engine would load them: the objects that each scene's scripts
// find by name or tag, hold in fields or need in numbers to finish a step, with the components
// called on them. Art (sprites, clips) is a blank placeholder.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene of the build list from nothing whenever the engine opens it: Game's static
/// constructor hands build to Engine.build_scene and calls prefabs once, and Engine.open_scene
/// calls build after destroying the previous scene's objects. Each scene builder makes plain
/// GameObjects with obj, chains components onto them with with&lt;T&gt;, hides some with hidden,
/// and stores the results in the public fields of a script added to the ScriptObject.
/// GameObject.Find skips inactive objects and FindGameObjectsWithTag matches tags, so the names,
/// tags and active flags set here decide what the scripts and the command host can reach. The
/// helpers at the end build the repeated shapes: tagged rows, tile-mask holders, colour panels and
/// rows of five buttons.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order is the build index. SceneManager.LoadScene(int) and LoadingScene.SceneNumber index
	/// into this array, and Program opens element 0 when no scene is named, so Main_Menu is index 0
	/// and LoadingScene is index 14.
	/// </summary>
	public static readonly string[] build_list = {
		"Main_Menu", "Spa", "MakeUp", "Eating", "Level_Selection",
		"Exercise_1", "Exercise_2", "Exercise_3", "Exercise_4", "Exercise_5", "Exercise_6", "Exercise_7", "Exercise_8",
		"Gymnastic", "LoadingScene"
	};

	/// <summary>The prefab that Mask_Script fills its rectangle with: tag msk, collider and mask both off.</summary>
	public static void prefabs ()
	{
		// add_asset takes the template out of Engine.objects, so scene teardown, Find and tag
		// searches never see it. Instantiate copies it with its tag and with both components still
		// disabled.
		GameObject msk = new GameObject ("msk") { tag = "msk" }.with<BoxCollider> (false).with<SpriteMask> (false);
		Engine.add_asset ("msk", msk);
	}

	public static void build (string name)
	{
		switch (name) {
		case "Main_Menu": main_menu (); break;
		case "Spa": spa (); break;
		case "MakeUp": make_up (); break;
		case "Eating": eating (); break;
		case "Level_Selection": level_selection (); break;
		case "Gymnastic": gymnastic (); break;
		case "LoadingScene": obj ("LoadingScene").with<LoadingScene> (); break;
		default:
			// A name such as Exercise_9 fails the build_list check and only prints a message, so
			// exercise's default branch is reached only by Exercise_8.
			if (name.StartsWith ("Exercise_") && build_list.Contains (name))
				exercise (name);
			else
				Console.WriteLine ("no scene " + name);
			break;
		}
	}

	static void main_menu ()
	{
		sounds ("click_1", "click_4");
		GameObject script = obj ("ScriptObject").with<Main_Menu> ().with<AudioSource> ();
		ExitPopUp exit = script.AddComponent<ExitPopUp> ();
		exit.playOfMainPage = obj ("Play");
		exit.rateOfMainPage = obj ("Rate");
		exit.moreFunOfMainPage = obj ("More");
		exit.ExitPopBg = obj ("ExitPopBg").with<Image> ();
		// Parenting ties these four buttons to ExitPopBg: while the background is inactive they
		// are not activeInHierarchy, so Find and taps miss them.
		foreach (string button in new[] { "Yes", "No", "RateUs", "MoreFun" })
			obj (button).transform.parent = exit.ExitPopBg.transform;
		exit.buttonAudioSource = script.GetComponent<AudioSource> ();
		exit.buttonClickSound = new AudioClip { name = "button_click" };
		exit.RateUs_Android = "https://play.google.com/store/apps/details?id=com.example.gymnasticsgame";
		exit.MoreFun_Android = "https://play.google.com/store/search?q=examplestudio&hl=en";
		exit.arrayOfColors = new[] {
			new Color (1f, 0.4f, 0.6f, 1f), new Color (0.6f, 0.4f, 1f, 1f), new Color (0.4f, 0.8f, 1f, 1f), new Color (0.4f, 1f, 0.6f, 1f),
			new Color (1f, 0.9f, 0.4f, 1f), new Color (1f, 0.6f, 0.3f, 1f), new Color (1f, 0.5f, 0.5f, 1f)
		};
	}

	static void level_selection ()
	{
		Level_Selection script = obj ("ScriptObject").AddComponent<Level_Selection> ();
		// Level n sits at x = n % 9 - 4, y = 2 - n / 9 with integer division: Level9 is at (-4, 1)
		// and Level10 at (-3, 1). The tk2dButtons start disabled, so a tap on a Level button
		// reaches level_btns only after the component is enabled.
		script.btns = Enumerable.Range (1, 45).Select (n => obj ("Level" + n, n % 9 - 4f, 2f - n / 9).with<tk2dButton> (false)).ToArray ();
		script.lock_icons = Enumerable.Range (1, 45).Select (n => obj ("lock_" + n, n % 9 - 4f, 2f - n / 9).with<SpriteRenderer> ()).ToArray ();
	}

	/// <summary>The tools wait at the left or off screen at x = 8; the face is at the centre.</summary>
	static void spa ()
	{
		// Each sound becomes an object of that name with an AudioSource, which elnerex finds by
		// name to play it.
		sounds ("click_3", "amazing_u", "ketchup_dripping", "soap_sound", "shower_sound", "air filling");
		Spa_Scene script = obj ("ScriptObject").AddComponent<Spa_Scene> ();
		script.Next_button = next_button ();
		obj ("Soap_Bottle", -5f, -2f).with<BoxCollider> ().with<Drag> ().with<Soap_BottleTrigger> ();
		obj ("soapdropanim", -5f, -1.5f).with<SpriteRenderer> (false).with<Animator> (false);
		// Seven drops tagged soap_drop run from x = -1.5 to 1.5, 0.5 apart. Their sprites start at
		// alpha 0, so they are invisible but already have colliders.
		many (7, "soap_drop", -1.5f, 1.5f, 0.5f, 0f).ToList ().ForEach (drop => drop.with<SpriteRenderer> ().with<BoxCollider> ().GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f));
		obj ("Sponge", -5f, 0f).with<BoxCollider> (false).with<Drag> ().with<SpongeTrigger> ();
		// The 21 bubbles step 0.15 right and 0.1 down, from (-1.5, 1) to (1.5, -1). Their
		// colliders are off, so drags report no touches on them yet.
		many (21, "bubbles", -1.5f, 1f, 0.15f, -0.1f).ToList ().ForEach (bubble => bubble.with<BoxCollider> (false).transform.localScale = new Vector3 (0.3f, 0.3f, 1f));
		many (6, "water_drops", -1.25f, 0.5f, 0.5f, 0f).ToList ().ForEach (drop => drop.with<SpriteRenderer> (false).with<BoxCollider> (false));
		obj ("Closed_Eyes", 0f, 0.6f).with<Animator> ();
		obj ("close_eyes_1", -0.4f, 0.6f).with<SpriteRenderer> (false);
		obj ("close_eyes_2", 0.4f, 0.6f).with<SpriteRenderer> (false);
		obj ("Shower", 8f, 2f).with<BoxCollider> ().with<Drag> ().with<ShowerTrigger> ();
		obj ("shower_particl", 8f, 1.5f).with<ParticleSystem> ();
		obj ("Dryer", 8f, 0f).with<BoxCollider> ().with<Drag> ().with<DryerTrigger> ();
		obj ("Steam", 8f, -0.5f).with<ParticleSystem> ();
		obj ("Table_Items", 0f, -3f);
		// The bowl's tk2dButton is disabled, so "click bowl" does nothing until that component is
		// enabled.
		script.bowl = obj ("bowl", -5f, -3f).with<tk2dButton> (false).with<BoxCollider> ().with<Animator> (false);
		script.brush = obj ("brush", -4f, -3f).with<BoxCollider> (false).with<Drag> ();
		script.brush_col = obj ("brush_col", -4f, -2.6f).with<BoxCollider> ();
		// As a child of brush, brush_col also gets the touches of a drag, because Game.drag
		// touches every child of the held tool as well.
		script.brush_col.transform.parent = script.brush.transform;
		script.brush_col.AddComponent<MaaskTrigger> ().brush = script.brush;
		mask_tiles ("mask_area", new Vector3 (-0.25f, 1.2f, 0f), new Vector3 (0.225f, 0.825f, 0f));
		obj ("cucumber", -3f, -3f).with<BoxCollider> (false);
		obj ("cucumber (1)", -2.5f, -3f).with<BoxCollider> (false);
		obj ("eye_cocumber_1", -0.4f, 0.6f).with<BoxCollider> (false);
		obj ("eye_cocumber_2", 0.4f, 0.6f).with<BoxCollider> (false);
		many (13, "eye_brow", -0.9f, 1f, 0.15f, 0f).ToList ().ForEach (hair => hair.with<BoxCollider> (false));
		obj ("Tweezer", 5f, 0f).with<BoxCollider> (false).with<Drag> ().with<Animator> (false).with<TweezerTrigger> ();
		many (8, "pimple", -0.7f, -0.2f, 0.2f, 0f).ToList ().ForEach (pimple => pimple.with<BoxCollider> (false));
		obj ("Pimple_Popper", 5f, -2f).with<BoxCollider> (false).with<Drag> ().with<PimpleTrigger> ();
	}

	static void make_up ()
	{
		sounds ("click_3", "amazing_u");
		MakeUpScript script = obj ("ScriptObject").AddComponent<MakeUpScript> ();
		// These exist only so that GameObject.Find finds them when the host taps them; the
		// bindings route the tap.
		obj ("blush"); obj ("eyeshade"); obj ("lipsticks");
		script.blush_panel = panel ("blush_panel", "blush_");
		script.eye_shade_panel = panel ("eye_shade_panel", "eyeshade_");
		script.lipstick_panel = panel ("lipstick_panel", "lipstick_");
		script.face = obj ("face");
		script.blushon_1 = colour_spot ("blushon_1", "blushon", -0.8f, 0f);
		script.blushon_2 = colour_spot ("blushon_2", "blushon", 0.8f, 0f);
		script.eyeshade_1 = colour_spot ("eye_shade_1", "eyeshade", -0.4f, 0.7f);
		script.eyeshade_2 = colour_spot ("eye_shade_2", "eyeshade", 0.4f, 0.7f);
		script.lips = obj ("lips", 0f, -0.55f).with<SpriteRenderer> ();
		script.blushon_brush = obj ("blushon_brush", 8f, -1f).with<BoxCollider> ().with<Drag> ().with<BlushonTrigger> ();
		script.eyeshade_brush = obj ("eyeshade_brush", 8f, -1f).with<BoxCollider> ().with<Drag> ().with<EyeshadeTrigger> ();
		script.lipstick = obj ("lipstick", 8f, -1f).with<SpriteRenderer> ().with<BoxCollider> ().with<Drag> ();
		// The draggable lipstick from the line above already exists, so Engine.find returns it and
		// the Mask_Script goes onto that object. Its helpers are lipstick_start, lipstick_end and
		// lipstick_tiles.
		Mask_Script lip_tiles = mask_tiles ("lipstick", new Vector3 (-0.1f, -0.5f, 0f), new Vector3 (0.125f, -0.625f, 0f));
		lip_tiles.Tag_String = "msk";
		script.blushon_sprites_1 = sprites ("blushon_1_"); script.blushon_sprites_2 = sprites ("blushon_2_");
		script.eyeshade_sprites_1 = sprites ("eyeshade_1_"); script.eyeshade_sprites_2 = sprites ("eyeshade_2_");
		script.lips_sprites = sprites ("lips_"); script.lipstick_sprites = sprites ("lipstick_");
		script.Next_button = next_button ();
	}

	static void eating ()
	{
		sounds ("click_3", "click_6", "amazing_u", "drinking");
		obj ("particles_3").with<ParticleSystem> ();
		Eating_Scene script = obj ("ScriptObject").AddComponent<Eating_Scene> ();
		// All five fruits start inactive, off screen at x = 8, with their animators disabled.
		script.fruits = Enumerable.Range (1, 5).Select (n => hidden (obj ("fruit_" + n, 8f, -1f).with<Animator> (false))).ToArray ();
		script.mango_image = hidden (obj ("mango_image", 2f, 0f).with<Image> ());
		script.strawberry = hidden (obj ("strawberry", 2f, 0f).with<Image> ());
		obj ("juice_layer", 2f, 0f).with<SpriteRenderer> ();
		obj ("strawberry_layer", 2f, 0f).with<SpriteRenderer> ();
		GameObject[] btns = buttons ();
		// buttons returns btn_1 to btn_5 in order, so index 0 is btn_1.
		script.btn_1 = btns[0]; script.btn_2 = btns[1]; script.btn_3 = btns[2]; script.btn_4 = btns[3]; script.btn_5 = btns[4];
		script.Next_button = next_button ();
	}

	static void gymnastic ()
	{
		sounds ("click_3", "click_5", "amazing_u", "children voice hey", "children voices", "clapping");
		obj ("particles_3").with<ParticleSystem> ();
		obj ("Rope").with<SpriteRenderer> (false);
		obj ("bg_01");
		Gymnastic_Script script = obj ("ScriptObject").AddComponent<Gymnastic_Script> ();
		GameObject[] anims = Enumerable.Range (1, 5).Select (n => hidden (obj ("Anim_Obj_" + n).with<Animator> (false))).ToArray ();
		script.Anim_Obj_1 = anims[0]; script.Anim_Obj_2 = anims[1]; script.Anim_Obj_3 = anims[2]; script.Anim_Obj_4 = anims[3]; script.Anim_Obj_5 = anims[4];
		GameObject[] btns = buttons ();
		script.btn_1 = btns[0]; script.btn_2 = btns[1]; script.btn_3 = btns[2]; script.btn_4 = btns[3]; script.btn_5 = btns[4];
		script.Next_button = next_button ();
	}

	/// <summary>Exercise_1 to Exercise_8 hold the same four objects in fields of the same names.</summary>
	static void exercise (string name)
	{
		sounds ("click_3", "amazing_u");
		GameObject script = obj ("ScriptObject");
		MonoBehaviour exercise;
		switch (name) {
		// Only Exercise_1 gets a walking_machine.
		case "Exercise_1": exercise = script.AddComponent<Exercise_1> (); obj ("walking_machine").with<Animator> (false); break;
		case "Exercise_2": exercise = script.AddComponent<Exercise_2> (); break;
		case "Exercise_3": exercise = script.AddComponent<Exercise_3> (); break;
		case "Exercise_4": exercise = script.AddComponent<Exercise_4> (); break;
		case "Exercise_5": exercise = script.AddComponent<Exercise_5> (); break;
		case "Exercise_6": exercise = script.AddComponent<Exercise_6> (); break;
		case "Exercise_7": exercise = script.AddComponent<Exercise_7> (); break;
		default: exercise = script.AddComponent<Exercise_8> (); break;
		}
		GameObject fill_img = obj ("fill_img", 0f, 3f).with<Image> ();
		// Image.fillAmount starts at 1, so it is set to 0 to make the bar begin empty.
		fill_img.GetComponent<Image> ().fillAmount = 0f;
		// Reflection uses each object's name as the field name: scroll_bar, character, fill_img
		// and Next_button. Each Exercise class must declare public fields with exactly these
		// names, or GetField returns null and SetValue throws.
		foreach (GameObject part in new[] { obj ("scroll_bar", 0f, -3f).with<Scrollbar> (), obj ("character").with<Animator> (false), fill_img, next_button () })
			exercise.GetType ().GetField (part.name).SetValue (exercise, part);
	}

	/// <summary>
	/// z is always 0. The GameObject constructor registers the object in Engine.objects, so
	/// creating it is enough to put it in the current scene.
	/// </summary>
	static GameObject obj (string name, float x = 0f, float y = 0f)
	{
		GameObject obj = new GameObject (name);
		obj.transform.position = new Vector3 (x, y, 0f);
		return obj;
	}

	/// <summary>
	/// Returns the same object so calls can chain. With enabled false the component still exists
	/// for GetComponent, but tap and Engine.hears_input treat it as off.
	/// </summary>
	static GameObject with<T> (this GameObject obj, bool enabled = true) where T : Component, new()
	{
		obj.AddComponent<T> ().enabled = enabled;
		return obj;
	}

	static GameObject hidden (GameObject obj)
	{
		// Inactive objects are skipped by GameObject.Find, tag searches and the frame loop.
		// Engine.find and the script fields holding them still reach them.
		obj.SetActive (false);
		return obj;
	}

	/// <summary>
	/// Every scene with a Next_button starts it hidden at (4, -3). Its binding has an empty scene
	/// prefix, so it matches in any scene.
	/// </summary>
	static GameObject next_button () { return hidden (obj ("Next_button", 4f, -3f)); }

	static void sounds (params string[] names)
	{
		foreach (string name in names)
			obj (name).with<AudioSource> ();
	}

	/// <summary>COUNT objects tagged NAME in a row from (x, y), step apart.</summary>
	static GameObject[] many (int count, string name, float x, float y, float step_x, float step_y)
	{
		// Each object is tagged with its own name. For example, many(6, "water_drops", -1.25, 0.5,
		// 0.5, 0) places drops at x = -1.25, -0.75, …, 1.25.
		return Enumerable.Range (0, count).Select (i => {
			GameObject obj = Scenes.obj (name, x + i * step_x, y + i * step_y);
			obj.tag = name;
			return obj;
		}).ToArray ();
	}

	/// <summary>A Mask_Script on NAME that fills the rectangle from start to end with msk tiles.</summary>
	static Mask_Script mask_tiles (string name, Vector3 start, Vector3 end)
	{
		// Engine.find also sees inactive objects, so an existing holder is reused and a new one is
		// made only when none exists.
		GameObject holder = Engine.find (name) ?? obj (name);
		Mask_Script tiles = holder.AddComponent<Mask_Script> ();
		tiles.start_point = obj (name + "_start", start.x, start.y);
		tiles.end_point = obj (name + "_end", end.x, end.y);
		tiles.clones_obj = obj (name + "_tiles");
		return tiles;
	}

	static GameObject colour_spot (string name, string tag, float x, float y)
	{
		GameObject spot = obj (name, x, y).with<SpriteRenderer> ().with<BoxCollider> ();
		spot.tag = tag;
		// Alpha 0 keeps the spot invisible while its collider can already be touched.
		spot.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		return spot;
	}

	/// <summary>A hidden panel of five colour buttons, PREFIX1 to PREFIX5.</summary>
	static GameObject panel (string name, string prefix)
	{
		// The panel sits at x = 3 and its children at y = 1, 0, -1, -2, -3 (2 - n). Hiding the
		// parent hides all five from Find.
		GameObject panel = hidden (obj (name, 3f, 0f));
		for (int n = 1; n <= 5; n++)
			obj (prefix + n, 3f, 2f - n).transform.parent = panel.transform;
		return panel;
	}

	static GameObject[] buttons ()
	{
		// btn_1 to btn_5 sit at x = -2 to 2 on y = -4. Their Buttons are interactable by default,
		// so taps on them pass.
		return Enumerable.Range (1, 5).Select (n => obj ("btn_" + n, n - 3f, -4f).with<Button> ()).ToArray ();
	}

	static Sprite[] sprites (string prefix)
	{
		// Five placeholder sprites named PREFIX1 to PREFIX5, such as lips_1 to lips_5.
		return Enumerable.Range (1, 5).Select (n => new Sprite (prefix + n)).ToArray ();
	}
}
