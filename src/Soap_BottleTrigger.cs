/*
 * Fills in the soap drops the bottle touches. Each contact raises a drop's alpha by 0.25, and once
 * the alpha reaches 1 the drop's collider is turned off and the drop is counted. OnTriggerEnter
 * returns IEnumerator, so Unity runs it as a coroutine. That lets it wait 0.1 seconds after rotate
 * before moving the bottle back to GameManager.Instance.is_old_position and bringing in the
 * Sponge.
 */
using UnityEngine;
using System.Collections;
using elnerex_namespace;

public class Soap_BottleTrigger : MonoBehaviour {

	int count;

	void Start ()
	{		
	}

	IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "soap_drop") {
			// Starting from alpha 0, four contacts give 0.25, 0.5, 0.75 and 1.0. Only the fourth
			// contact disables the drop.
			col.gameObject.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a + 0.25f);
			if (col.gameObject.GetComponent<SpriteRenderer>().color.a >= 1f) {
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				count++;
				// Runs on the seventh fully filled drop.
				if(count > 6)
				{
					Destroy(gameObject.GetComponent<Drag>());
					elnerex.rotate(gameObject, 0.1f, 0.1f);
					yield return new WaitForSeconds (0.1f);
					elnerex.move(gameObject, GameManager.Instance.is_old_position.x, GameManager.Instance.is_old_position.y, 1f);
					GameObject.Find("soapdropanim").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("soapdropanim").GetComponent<Animator>().enabled = false;
					GameObject.Find("ketchup_dripping").GetComponent<AudioSource>().Stop();
					elnerex.pop_up("Sponge");
					elnerex.col_on("Sponge");
					GameObject[] objs = GameObject.FindGameObjectsWithTag("bubbles");
					foreach(GameObject obj in objs)
					{
						obj.GetComponent<BoxCollider>().enabled = true;	
					}
				}
			}

		}
	}
}
