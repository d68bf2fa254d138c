/*
 * Counts pimple-tagged objects entering this trigger and calls move_y on each one. On the eighth,
 * it shuts down the Pimple_Popper tool and calls appear_neaxt_level on the Spa_Scene attached to
 * ScriptObject.
 */
using UnityEngine;
using elnerex_namespace;

public class PimpleTrigger : MonoBehaviour {
	int count;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "pimple") {

			elnerex.move_y (col.gameObject, -8f, 1f);
			count++;
			if (count > 7 || count == 8) {
				elnerex.pop_Stop ("Pimple_Popper");
				Destroy (GameObject.Find ("Pimple_Popper").GetComponent<Drag> ());
				elnerex.col_off ("Pimple_Popper");
				elnerex.col_off (gameObject);


				elnerex.move (GameObject.Find ("Pimple_Popper"), GameManager.Instance.is_old_position.x, GameManager.Instance.is_old_position.y, 1f);

				GameObject.Find ("ScriptObject").GetComponent<Spa_Scene> ().appear_neaxt_level ();
			}
		}
	}

}
