/*
 * Scrubs bubbles with the sponge: each bubble it touches grows by 0.5 on x and y over half a
 * second. When a bubble's x scale is above 0.7 at a contact, its collider is turned off and it is
 * counted. After more than 20 such bubbles, the sponge stops and the soap drops are hidden. Water
 * drops and all bubble colliders are switched back on, and move_x is called on Shower.
 */
using UnityEngine;
using elnerex_namespace;

public class SpongeTrigger : MonoBehaviour {

	int count;

	void Start ()
	{
	}
		

	void OnTriggerEnter(Collider col)
	{			
		if (col.gameObject.tag == "bubbles") {
			
			iTween.ScaleTo(col.gameObject, iTween.Hash("x",col.gameObject.transform.localScale.x + 0.5f, "y",col.gameObject.transform.localScale.y + 0.5f,"easetype", iTween.EaseType.spring, "time",0.5f));
			// The scale is read just after ScaleTo starts, so it reflects the size from earlier
			// contacts. A bubble starting at 0.5 passes the test only on a later contact, once a
			// finished tween has brought it to about 1.0.
			if(col.gameObject.transform.localScale.x > 0.7f)
			{
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				count++;
				// Runs on the 21st counted bubble.
				if(count > 20)
				{
					GetComponent<BoxCollider>().enabled = false;
					Destroy(gameObject.GetComponent<Drag>());
					GameObject.Find("soap_sound").GetComponent<AudioSource>().Stop();
					GameObject[] objs = GameObject.FindGameObjectsWithTag("bubbles");
					foreach(GameObject obj in objs)
					{
						obj.GetComponent<BoxCollider>().enabled = true;	
					}
					objs = GameObject.FindGameObjectsWithTag("soap_drop");
					foreach(GameObject obj in objs)
					{
						elnerex.sprite_off(obj);
					}
					objs = GameObject.FindGameObjectsWithTag("water_drops");
					foreach(GameObject obj in objs)
					{
						elnerex.col_on(obj);
					}
					elnerex.move(gameObject, GameManager.Instance.is_old_position.x, GameManager.Instance.is_old_position.y, 1f);
					elnerex.move_x("Shower", 2.36f, 1f);
					GameObject.Find("Closed_Eyes").GetComponent<Animator>().enabled=true;
				}
			}
		}
	}
}
