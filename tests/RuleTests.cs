/*
 * Checks the counting and gating rules the scene jobs depend on, mostly by stopping one input
 * short of a step's end and then giving the last one. col reads a named object's BoxCollider,
 * whose on or off state the asserts use to see which tool is live. The last test builds bare
 * objects and checks the helpers against iTween's numbers: linear moves and turns, a new move
 * replacing the old, a pulse stopping at its start, and a punch returning.
 */
using System.Linq;
using aliahmad_namespace;
using elnerex_namespace;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: where a step's count ends, what input is ignored, and what the
/// helper does to the objects it is given.
/// </summary>
public class RuleTests
{
	static bool col (string name) { return Play.part<BoxCollider> (name).enabled; }

	[Fact]
	public void Spa_steps_finish_on_their_last_touch_and_not_one_before ()
	{
		// Three of the four soap drops plus a drag with argument 6 leave the sponge off; only the
		// fourth plain drop ends the step.
		Play.scene ("Spa", Play.soap.Take (3).ToArray (), new[] { "drag Soap_Bottle soap_drop 6" });
		Assert.False (col ("Sponge"));
		Play.run ("drag Soap_Bottle soap_drop", "wait 1.5");
		Assert.True (col ("Sponge"));

		// A bubble counts from its second touch.
		Play.run ("drag Sponge bubbles", "wait 1", "drag Sponge bubbles 20", "wait 1");
		Assert.True (col ("Sponge"));
		Play.run ("drag Sponge bubbles", "wait 1.5");
		Assert.False (col ("Sponge"));

		// A faded drop counts once, in each of the dryer's two rounds.
		Play.run (Play.shower, Enumerable.Repeat ("drag Dryer water_drops 5", 5).ToArray (), new[] { "wait 1.5" });
		Assert.False (Play.part<tk2dButton> ("bowl").enabled);
		Play.run (Play.dryer);
		Assert.True (Play.part<tk2dButton> ("bowl").enabled);

		// A painted mask tile counts once.
		Play.run ("click bowl", "wait 2", "drag brush msk 79", "drag brush msk 79");
		Assert.NotNull (Play.part<Drag> ("brush"));
		Play.run ("drag brush msk", "wait 1.5", "drag Shower msk 79");
		Assert.Null (Play.part<Drag> ("brush"));
		Assert.False (col ("Dryer"));
		Play.run ("drag Shower msk", "wait 1.5");
		Assert.True (col ("Dryer"));

		Play.run (Enumerable.Repeat ("drag Dryer water_drops 5", 5).ToArray (), new[] { "wait 2.5" });
		Assert.False (col ("cucumber"));
		Play.run (Play.dryer);
		Assert.True (col ("cucumber"));

		// Tweezing with 12 leaves the popper off, and popping with 7 still shows no Next; one more
		// pimple does.
		Play.run ("click cucumber", "wait 3.5", "drag Tweezer eye_brow 12");
		Assert.False (col ("Pimple_Popper"));
		Play.run ("drag Tweezer eye_brow 1", "drag Pimple_Popper pimple 7");
		Assert.False (Play.active ("Next_button"));
		Play.run ("drag Pimple_Popper pimple");
		Assert.True (Play.active ("Next_button"));
	}

	[Fact]
	public void Disabled_colliders_and_buttons_ignore_input ()
	{
		// Sponge, cucumber and bowl are used before their steps: nothing moves or scales, and the
		// bowl keeps its collider on.
		Play.scene ("Spa", new[] { "drag Sponge bubbles", "click cucumber", "click bowl", "wait 3" });
		Assert.Equal (new Vector3 (-5f, 0f, 0f), Engine.find ("Sponge").transform.position);
		Assert.All (GameObject.FindGameObjectsWithTag ("bubbles"), bubble => Assert.Equal (0.3f, bubble.transform.localScale.x));
		Assert.Equal (0.6f, Engine.find ("eye_cocumber_1").transform.position.y);
		Assert.True (Play.part<Animator> ("Closed_Eyes").enabled && col ("bowl"));
	}

	[Fact]
	public void Helper_tweens_and_switches_the_objects_it_is_given ()
	{
		Play.scene ("Nowhere");
		GameObject obj = new GameObject ("obj");
		obj.AddComponent<BoxCollider> ();
		obj.AddComponent<SpriteRenderer> ();
		obj.AddComponent<tk2dButton> ();
		new GameObject ("click_3").AddComponent<AudioSource> ();

		elnerex.click_3 ();
		Assert.True (Play.part<AudioSource> ("click_3").isPlaying);
		elnerex.col_off ("obj");
		aliahmad.sprite_off (obj);
		elnerex.but_off ("obj");
		Assert.False (col ("obj") || obj.GetComponent<SpriteRenderer> ().enabled || obj.GetComponent<tk2dButton> ().enabled);

		// A new object sits at the origin, so half of a linear 1 s move to (2, -4) gives (1, -2),
		// and half a 90° turn gives 45.
		elnerex.move (obj, 2f, -4f, 1f);
		elnerex.rotate (obj, 90f, 1f);
		Play.run ("wait 0.5");
		Assert.Equal (1f, obj.transform.position.x, 3);
		Assert.Equal (-2f, obj.transform.position.y, 3);
		Assert.Equal (45f, obj.transform.eulerAngles.z, 3);
		// A new move replaces the one under way.
		aliahmad.move_y ("obj", 0f, 1f);
		Play.run ("wait 1.5");
		Assert.Equal (1f, obj.transform.position.x, 3);
		Assert.Equal (0f, obj.transform.position.y);
		Assert.Equal (90f, obj.transform.eulerAngles.z);

		elnerex.pop_up (obj);
		Play.run ("wait 0.25");
		Assert.Equal (1.05f, obj.transform.localScale.x, 2);
		Play.run ("wait 0.5");
		Assert.Equal (1.05f, obj.transform.localScale.x, 2);
		// iTween.stop puts a ping-pong tween back at its start, hence scale exactly 1.
		elnerex.pop_Stop ("obj");
		Assert.Equal (1f, obj.transform.localScale.x);
		elnerex.hit (obj);
		Play.run ("wait 0.15");
		Assert.Equal (0.8f, obj.transform.localScale.x, 2);
		Play.run ("wait 0.2");
		// A finished punch uses sin(π·t) at t = 1, which is not exactly zero in floating point, so
		// y is compared to three places.
		Assert.Equal (1f, obj.transform.localScale.y, 3);
	}
}
