/*
 * Counts eyebrow hairs the tweezer touches and calls move_y on each one. On the 13th, it disables
 * its own trigger, removes the Tweezer's Drag and Animator, and moves the Tweezer back to
 * GameManager.Instance.is_old_position. It then enables every pimple and the Pimple_Popper for the
 * step that PimpleTrigger handles.
 */
using UnityEngine;
using elnerex_namespace;

public class TweezerTrigger : MonoBehaviour
{
	int count;
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "eye_brow") {

			elnerex.move_y (col.gameObject, -8f, 1f);
			count++;
			if (count > 12) {
				GetComponent<BoxCollider>().enabled=false;
				Destroy (GameObject.Find ("Tweezer").GetComponent<Drag> ());
				GameObject.Find("Tweezer").GetComponent<Animator>().enabled=false;
				elnerex.move (GameObject.Find ("Tweezer"), GameManager.Instance.is_old_position.x, GameManager.Instance.is_old_position.y, 1f);
				pimple_popper_on ();
			}
		}
	}

	void pimple_popper_on ()
	{
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("pimple");
		foreach (GameObject obj in objs) {

			elnerex.col_on (obj);
		}
		elnerex.col_on ("Pimple_Popper");
		elnerex.pop_up ("Pimple_Popper");
	}
}
