/*
 * Drives each scene end to end through Play, which opens it, feeds text commands such as click,
 * drag, slide, hold, key and wait to Game.run, and returns everything printed since the scene
 * opened. Assertions check both that output (scene changes, opened pages, banner positions, quit)
 * and the live objects, read by name through Engine.find. PlayerPrefs, LoadingScene.SceneNumber
 * and the Engine fields are static and shared, so a test sets what it needs before opening its
 * scene, and the assembly runs the tests one at a time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, each scene built and played as the example does it.
/// </summary>
public class JobTests
{
	[Fact]
	public void Main_menu_shows_its_banner_and_plays_through_the_loading_scene_to_spa ()
	{
		string printed = Play.scene ("Main_Menu", new[] { "click Play", "wait 0.4" });
		Assert.Contains ("banner at BANNER_TOP", printed);
		// After only 0.4 s the banner is up but the loading scene must not have opened yet.
		Assert.DoesNotContain ("scene LoadingScene", printed);
		// run returns the whole capture since Play.scene, so the banner line is still in it;
		// EndsWith checks that the loading scene, Spa and the new banner come last, 1.9 s after
		// the click in all.
		printed = Play.run ("wait 1.5");
		Assert.EndsWith ("scene LoadingScene\nscene Spa\nbanner at BottomCenter\n", printed);
	}

	[Fact]
	public void Main_menu_rate_us_and_more_games_open_their_pages ()
	{
		string printed = Play.scene ("Main_Menu", new[] { "click Rate", "click More", "wait 0.6" });
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.gymnasticsgame", printed);
		Assert.Contains ("open https://play.google.com/store/search?q=examplestudio&hl=en", printed);
	}

	[Fact]
	public void Exit_popup_opens_on_escape_closes_on_no_and_quits_on_yes ()
	{
		string printed = Play.scene ("Main_Menu", new[] { "key Escape" });
		ExitPopUp exit = Play.part<ExitPopUp> ("ScriptObject");
		Assert.True (Play.active ("ExitPopBg"));
		// While the popup is open its backdrop takes one of the popup's own colours; No sets it
		// back to white and brings the three menu buttons back.
		Assert.Contains (Play.part<Image> ("ExitPopBg").color, exit.arrayOfColors);
		Assert.False (Play.active ("Play") || Play.active ("Rate") || Play.active ("More"));
		Play.run ("click No");
		Assert.False (Play.active ("ExitPopBg"));
		Assert.Equal (Color.white, Play.part<Image> ("ExitPopBg").color);
		Assert.True (Play.active ("Play") && Play.active ("Rate") && Play.active ("More"));
		// The first Yes comes while the popup is closed, as asserted above, so nothing quits;
		// Escape reopens it for its own rate and more links, and only the later Yes prints quit
		// and sets Engine.quit.
		printed = Play.run ("click Yes", "key Escape", "click RateUs", "click MoreFun");
		Assert.DoesNotContain ("quit", printed);
		Assert.Contains ("open " + exit.RateUs_Android, printed);
		Assert.Contains ("open " + exit.MoreFun_Android, printed);
		Assert.EndsWith ("quit", Play.run ("click Yes").Trim ());
		Assert.True (Engine.quit);
	}

	[Fact]
	public void Level_selection_unlocks_up_to_max_level_and_opens_the_levels_scene ()
	{
		PlayerPrefs.SetInt ("max_level", 2);
		Play.scene ("Level_Selection", new[] { "click Level4", "wait 1.5" });
		// With max_level 2 the locks on levels 1 to 3 are off and those on 4 and 5 stay on, so the
		// Level4 click leaves both the scene and max_level unchanged.
		Assert.Equal (new[] { false, false, false, true, true }, Enumerable.Range (1, 5).Select (n => Play.part<SpriteRenderer> ("lock_" + n).enabled));
		Assert.Equal ("Level_Selection", Engine.scene);
		Assert.Equal (2, PlayerPrefs.GetInt ("max_level"));
		Play.run ("click Level1", "wait 1.5");
		// Each tuple checks scene and stored level in one assert: Level1 keeps max_level at 2,
		// Level20 under 44 opens Exercise_2 and keeps 44, and Level45 opens Gymnastic and raises
		// it to 45.
		Assert.Equal (("Exercise_1", 2), (Engine.scene, PlayerPrefs.GetInt ("max_level")));
		PlayerPrefs.SetInt ("max_level", 44);
		Play.scene ("Level_Selection", new[] { "click Level20", "wait 1.5" });
		Assert.Equal (("Exercise_2", 44), (Engine.scene, PlayerPrefs.GetInt ("max_level")));
		Play.scene ("Level_Selection", new[] { "click Level45", "wait 1.5" });
		Assert.Equal (("Gymnastic", 45), (Engine.scene, PlayerPrefs.GetInt ("max_level")));
		// Escape must print no exception; afterwards lock_45 is off and max_level reads 0.
		Assert.DoesNotContain ("exception", Play.scene ("Level_Selection", new[] { "key Escape" }));
		Assert.False (Play.part<SpriteRenderer> ("lock_45").enabled);
		Assert.Equal (0, PlayerPrefs.GetInt ("max_level"));
	}

	[Fact]
	public void Spa_routine_runs_from_soap_to_pimples_then_goes_to_make_up ()
	{
		Play.scene ("Spa", new[] { "drag Soap_Bottle soap_drop 1" });
		Vector3 start = Engine.find ("Soap_Bottle").transform.position;
		// The bottle's starting position is what GameManager keeps as is_old_position, and the
		// bottle is put back there when released below.
		Assert.Equal (start, GameManager.Instance.is_old_position);
		// Mouse events are sent by hand, with Input.mousePosition set from world points through
		// the main camera, so the position after OnMouseDrag can be read before release.
		Input.mousePosition = Camera.main.WorldToScreenPoint (new Vector3 (1f, 2f, 0f));
		Engine.mouse (Engine.find ("Soap_Bottle"), "OnMouseDown");
		Input.mousePosition = Camera.main.WorldToScreenPoint (new Vector3 (0f, 1f, 0f));
		Engine.mouse (Engine.find ("Soap_Bottle"), "OnMouseDrag");
		Assert.Equal (new Vector3 (-6f, -3f, 0f), Engine.find ("Soap_Bottle").transform.position);
		Engine.mouse (Engine.find ("Soap_Bottle"), "OnMouseUp");
		Assert.Equal (start, Engine.find ("Soap_Bottle").transform.position);

		// Play's four fixed sequences run soap, sponge, shower and dryer in order; only then is
		// the bowl's button on.
		Play.run (Play.soap, Play.sponge, Play.shower, Play.dryer);
		Assert.True (Play.part<tk2dButton> ("bowl").enabled);
		// The bowl starts the mask that brush and shower work on; after a second dryer round no
		// object tagged msk is left.
		Play.run (new[] { "click bowl", "wait 2", "drag brush msk", "wait 1.5", "drag Shower msk", "wait 1.5" }, Play.dryer);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("msk"));
		Play.run ("click cucumber", "wait 3.5", "drag Tweezer eye_brow", "wait 1.5");
		// Tweezing alone is not enough; Next appears only after the pimple step.
		Assert.False (Play.active ("Next_button"));
		Play.run ("drag Pimple_Popper pimple", "wait 1.5");
		Assert.True (Play.active ("Next_button"));
		Assert.Contains ("scene LoadingScene\nscene MakeUp", Play.run ("click Next_button", "wait 2.5"));
	}

	[Fact]
	public void Make_up_colours_start_hidden_until_brushed_and_next_needs_all_three ()
	{
		// Each make-up tab shows only its own panel.
		Play.scene ("MakeUp", new[] { "click blush" });
		Assert.True (Play.active ("blush_panel") && !Play.active ("eye_shade_panel") && !Play.active ("lipstick_panel"));
		Play.run ("click blush_2", "wait 1.2", "drag blushon_brush blushon", "drag blushon_brush blushon");
		Assert.Equal ("blushon_1_2", Play.part<SpriteRenderer> ("blushon_1").sprite.name);
		Assert.Equal ("blushon_2_2", Play.part<SpriteRenderer> ("blushon_2").sprite.name);
		// Two blush strokes leave the second layer at alpha 0.2 and one eye shade stroke leaves
		// 0.1, compared to three places.
		Assert.Equal (0.2f, Play.part<SpriteRenderer> ("blushon_2").color.a, 3);
		Play.run ("click eyeshade", "click eyeshade_3", "wait 1.2", "drag eyeshade_brush eyeshade");
		Assert.True (!Play.active ("blush_panel") && Play.active ("eye_shade_panel"));
		Assert.Equal (0.1f, Play.part<SpriteRenderer> ("eye_shade_2").color.a, 3);
		Assert.False (Play.active ("Next_button"));
		// Lipstick is the last of the three colours Next waits for; five msk tiles end up with
		// their masks on.
		Play.run ("click lipsticks", "click lipstick_4", "wait 1.2", "drag lipstick msk 5");
		GameObject[] tiles = GameObject.FindGameObjectsWithTag ("msk");
		Assert.Equal (5, tiles.Count (t => t.GetComponent<SpriteMask> ().enabled));
		Assert.Equal ("lips_4", Play.part<SpriteRenderer> ("lips").sprite.name);
		Assert.True (Play.active ("Next_button"));
		// Picking another lipstick clears every tile: masks off and colliders back on.
		Play.run ("click lipstick_1");
		Assert.DoesNotContain (tiles, t => t.GetComponent<SpriteMask> ().enabled || !t.GetComponent<BoxCollider> ().enabled);
		Assert.Contains ("scene Eating", Play.run ("click Next_button", "wait 2.5"));
	}

	[Fact]
	public void Eating_brings_each_drink_with_the_buttons_locked_and_then_goes_on ()
	{
		// The btn_1 click while fruit_3 is out is ignored, and the buttons stay locked for the
		// whole drink.
		Play.scene ("Eating", new[] { "click btn_3", "click btn_1" });
		Assert.True (Play.active ("fruit_3"));
		Assert.False (Play.active ("fruit_1"));
		Assert.False (Play.part<Button> ("btn_1").interactable);
		// At 1.5 s the fill is under way with the juice layer hidden; at 3.5 s the image is gone
		// at fill 0; at 6 s the fill is back at 1, the juice shows and the buttons and Next
		// return.
		Play.run ("wait 1.5");
		Assert.True (Play.active ("mango_image"));
		Assert.True (Play.part<Image> ("mango_image").fillAmount < 1f);
		Assert.False (Play.part<SpriteRenderer> ("juice_layer").enabled);
		Play.run ("wait 2");
		Assert.Equal ((false, 0f), (Play.active ("mango_image"), Play.part<Image> ("mango_image").fillAmount));
		Assert.False (Play.active ("Next_button") || Play.part<Button> ("btn_1").interactable);
		Play.run ("wait 2.5");
		Assert.Equal ((1f, true), (Play.part<Image> ("mango_image").fillAmount, Play.part<SpriteRenderer> ("juice_layer").enabled));
		Assert.True (Play.part<Button> ("btn_1").interactable);
		Assert.True (Play.active ("Next_button"));
		Play.run ("click btn_5", "wait 2");
		Assert.True (Play.active ("strawberry") && Play.part<Image> ("strawberry").fillAmount < 1f);
		Assert.Contains ("scene Level_Selection", Play.run ("wait 3", "click Next_button", "wait 2.5"));
	}

	/// <summary>
	/// Exercise 1 fills the bar both ways, exercise 2 only by holding, and exercises 3 to 8 only by
	/// sliding.
	/// </summary>
	[Theory]
	[InlineData (1, true, true)]
	[InlineData (2, false, true)]
	[InlineData (3, true, false)]
	[InlineData (4, true, false)]
	[InlineData (5, true, false)]
	[InlineData (6, true, false)]
	[InlineData (7, true, false)]
	[InlineData (8, true, false)]
	public void Exercise_slider_scrubs_its_own_animation_and_a_full_bar_goes_back_to_levels (int n, bool slide_fills, bool hold_fills)
	{
		// The slider sets the character's animator to its own exercise state at the same
		// normalized time, 0.5 here.
		Play.scene ("Exercise_" + n, new[] { "slide scroll_bar 0.5" });
		Assert.Equal ("exercise_" + n + "_animation", Play.part<Animator> ("character").state);
		Assert.Equal (0.5f, Play.part<Animator> ("character").normalizedTime, 3);
		Play.run ("hold character 17");
		Assert.Equal (hold_fills, Play.active ("Next_button"));
		// The button's pulse starts once, when the bar fills, and is not restarted by later input.
		Assert.Equal (hold_fills, Engine.find ("Next_button").transform.localScale.x > 1.03f);
		// On a fresh scene, i runs 0 to 10 and (i + 1) % 2 gives 1, 0, 1 and so on, ending on 1:
		// six slides to the end and five back.
		Play.scene ("Exercise_" + n, Enumerable.Range (0, 11).Select (i => "slide scroll_bar " + (i + 1) % 2).ToArray ());
		Assert.Equal (slide_fills, Play.active ("Next_button"));
		Assert.Equal (slide_fills, Engine.find ("Next_button").transform.localScale.x > 1.03f);
		// Where sliding cannot fill the bar, holding does it before Next is pressed.
		if (!slide_fills)
			Play.run ("hold character 17");
		Assert.Contains ("scene Level_Selection", Play.run ("click Next_button", "wait 2.5"));
	}

	[Fact]
	public void Gymnastic_plays_each_routine_alone_and_goes_on_after_all_five ()
	{
		Play.scene ("Gymnastic");
		foreach (int n in new[] { 1, 2, 3, 4, 5 }) {
			// btn_n is clicked, then the next in the ring (btn_1 when n is 5); Single proves the
			// second click started nothing. Each round waits 0.6 + 3.7 + 0.8 = 5.1 s.
			Play.run ("click btn_" + n, "click btn_" + (n % 5 + 1), "wait 0.6");
			Assert.Equal (n, Enumerable.Range (1, 5).Single (i => Play.active ("Anim_Obj_" + i)));
			Assert.True (Play.part<Animator> ("Anim_Obj_" + n).enabled);
			Assert.Equal (n == 5, Play.active ("Next_button"));
			Assert.Equal (n == 1, Play.part<Button> ("btn_1").interactable);
			Play.run ("wait 3.7");
			// After the routine btn_1 is interactable again only in rounds 1 and 5, and Next shows
			// only from round 5.
			Assert.Equal (n == 1 || n == 5, Play.part<Button> ("btn_1").interactable);
			Play.run ("wait 0.8");
		}
		Assert.Contains ("scene LoadingScene\nscene Level_Selection", Play.run ("click Next_button", "wait 2.5"));
	}

	[Fact]
	public void Loading_scene_opens_the_scene_it_was_given ()
	{
		// SceneNumber is static and read when the loading scene runs, so it is set before opening;
		// 3 leads to Eating.
		LoadingScene.SceneNumber = 3;
		Assert.EndsWith ("scene Eating\nbanner at BottomLeft", Play.scene ("LoadingScene", new[] { "wait 1.1" }).Trim ());
	}
}
