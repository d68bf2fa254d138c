/*
 * Handles three kinds of objects touching the shower: bubbles are counted and sent off, msk
 * objects are destroyed and counted, and water_drops reveal every water drop. When either counter
 * passes its threshold, the shower loses its Drag component, its particles and sound stop, and
 * move_x is called on Dryer. The two counters are separate, so each threshold fires on its own.
 */
using UnityEngine;
using elnerex_namespace;

public class ShowerTrigger : MonoBehaviour {
	int count, count_2;
	void Start ()
	{
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "bubbles") {
			elnerex.col_off (col.gameObject);
			elnerex.move_y (col.gameObject, -8f, 1f);
			count++;
			// This block first runs on the 21st bubble. After that, every remaining bubble has its
			// collider turned off.
			if (count > 20) {
				Destroy (gameObject.GetComponent<Drag> ());
				elnerex.move_x (gameObject, 8f, 1f);
				GameObject.Find ("shower_particl").GetComponent<ParticleSystem>().Stop ();
				GameObject.Find ("shower_sound").GetComponent<AudioSource> ().Stop ();
				GameObject[] objs = GameObject.FindGameObjectsWithTag ("bubbles");
				foreach (GameObject obj in objs) {
					elnerex.move_y (obj, -8f, 0.5f);
					obj.GetComponent<BoxCollider>().enabled=false;
				}
				elnerex.move_x ("Dryer", 2.2f, 1f);
			}
		} else if (col.gameObject.tag == "msk") {
			Destroy (col.gameObject);
			count_2++;


			// This block first runs when the 80th mask is destroyed. The remaining msk objects are
			// then destroyed outright.
			if (count_2 > 79) {
				Destroy (gameObject.GetComponent<Drag> ());
				elnerex.move_x (gameObject, 8f, 1f);
				GameObject.Find ("shower_particl").GetComponent<ParticleSystem>().Stop ();
				GameObject.Find ("shower_sound").GetComponent<AudioSource> ().Stop ();
				GameObject[] objs = GameObject.FindGameObjectsWithTag ("water_drops");
				foreach (GameObject obj in objs) {
					elnerex.col_on (obj);
				}
				objs = GameObject.FindGameObjectsWithTag ("msk");
				foreach (GameObject obj in objs) {
					Destroy (obj);
				}
				elnerex.col_on ("Dryer");
				// Drag is added only when Dryer has none, so Dryer does not end up with two.
				if (!GameObject.Find ("Dryer").GetComponent<Drag> ()) {
					GameObject.Find ("Dryer").AddComponent<Drag> ();
				}
				elnerex.move_x ("Dryer", 3f, 1f);
			}
		}
		else if (col.gameObject.tag == "water_drops") {
			// A single drop touching the shower makes every water_drops object visible and
			// collidable.
			col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject[] objs = GameObject.FindGameObjectsWithTag ("water_drops");
			foreach (GameObject obj in objs) {
				obj.GetComponent<SpriteRenderer>().enabled = true;
				obj.GetComponent<BoxCollider>().enabled = true;
			}
		}
	}
}
