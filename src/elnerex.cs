using UnityEngine;

namespace elnerex_namespace
{
	/// <summary>
	/// The scripts' shared helper: sounds and particles on the scene objects of those names, iTween
	/// moves, and switches for an object's collider, sprite and button. A name overload finds the
	/// object with GameObject.Find.
	/// </summary>
	public class elnerex
	{
		public static void click_1 () { play ("click_1"); }
		public static void click_3 () { play ("click_3"); }
		public static void click_4 () { play ("click_4"); }
		public static void click_5 () { play ("click_5"); }
		public static void click_6 () { play ("click_6"); }
		public static void amazing_u () { play ("amazing_u"); }

		static void play (string sound)
		{
			GameObject.Find (sound).GetComponent<AudioSource> ().Play ();
		}

		public static void particles_3 ()
		{
			GameObject.Find ("particles_3").GetComponent<ParticleSystem> ().Play ();
		}

		public static void move_x (GameObject obj, float x, float time)
		{
			iTween.MoveTo (obj, iTween.Hash ("x", x, "time", time));
		}

		public static void move_x (string name, float x, float time) { move_x (GameObject.Find (name), x, time); }

		public static void move_y (GameObject obj, float y, float time)
		{
			iTween.MoveTo (obj, iTween.Hash ("y", y, "time", time));
		}

		public static void move_y (string name, float y, float time) { move_y (GameObject.Find (name), y, time); }

		public static void move (GameObject obj, float x, float y, float time)
		{
			iTween.MoveTo (obj, iTween.Hash ("x", x, "y", y, "time", time));
		}

		public static void scale (GameObject obj, float x, float y, float time)
		{
			iTween.ScaleTo (obj, iTween.Hash ("x", x, "y", y, "time", time));
		}

		public static void rotate (GameObject obj, float z, float time)
		{
			iTween.RotateTo (obj, iTween.Hash ("z", z, "time", time));
		}

		/// <summary>
		/// A looping pulse to 1.1 times the object's scale and back, until pop_Stop.
		/// </summary>
		public static void pop_up (GameObject obj)
		{
			iTween.ScaleTo (obj, iTween.Hash ("x", obj.transform.localScale.x * 1.1f, "y", obj.transform.localScale.y * 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
		}

		public static void pop_up (string name) { pop_up (GameObject.Find (name)); }

		public static void pop_Stop (GameObject obj) { iTween.Stop (obj, "scale"); }

		public static void pop_Stop (string name) { pop_Stop (GameObject.Find (name)); }

		/// <summary>
		/// A short press on a button: its scale punches in and comes back.
		/// </summary>
		public static void hit (GameObject obj)
		{
			iTween.PunchScale (obj, new Vector3 (-0.2f, -0.2f, 0f), 0.3f);
		}

		public static void col_on (GameObject obj) { obj.GetComponent<BoxCollider> ().enabled = true; }

		public static void col_on (string name) { col_on (GameObject.Find (name)); }

		public static void col_off (GameObject obj) { obj.GetComponent<BoxCollider> ().enabled = false; }

		public static void col_off (string name) { col_off (GameObject.Find (name)); }

		public static void sprite_on (string name) { GameObject.Find (name).GetComponent<SpriteRenderer> ().enabled = true; }

		public static void sprite_off (GameObject obj) { obj.GetComponent<SpriteRenderer> ().enabled = false; }

		public static void sprite_off (string name) { sprite_off (GameObject.Find (name)); }

		public static void but_on (string name) { GameObject.Find (name).GetComponent<tk2dButton> ().enabled = true; }

		public static void but_off (string name) { GameObject.Find (name).GetComponent<tk2dButton> ().enabled = false; }
	}
}

namespace aliahmad_namespace
{
	/// <summary>
	/// The same helper under another name.
	/// </summary>
	public class aliahmad : elnerex_namespace.elnerex { }
}
