/*
 * Holds scene-level steps of the spa sequence. A coroutine plays the bowl animation and then
 * enables the brush and every msk object. Another coroutine removes the cucumber slices and
 * readies the tweezer and eyebrows. appear_neaxt_level, which PimpleTrigger calls, shows the
 * Next_button, and Next_level stores 2 in LoadingScene.SceneNumber before loading LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using elnerex_namespace;
public class Spa_Scene : MonoBehaviour
{
	public GameObject bowl, brush,brush_col;
	public GameObject Next_button;
	// Use this for initialization
	void Start ()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
	}
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// The bowl's Animator runs for 1.5 seconds and is then disabled. col_on for the brush and the
	/// masks is only called after that wait.
	/// </summary>
	IEnumerator mask_btn_fun ()
	{
		elnerex.pop_Stop ("bowl");

		elnerex.but_off ("bowl");
		elnerex.col_off ("bowl");
		bowl.GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds (1.5f);
		elnerex.col_on (brush);
		elnerex.pop_up (brush);
		bowl.GetComponent<Animator>().enabled=false;
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("msk");
		foreach (GameObject obj in objs) {

			elnerex.col_on (obj);
		}
	}

	/// <summary>
	/// Waits 2 seconds, calls move_y on both cucumber objects, then waits 1 second more before
	/// enabling the eyebrow colliders, the Closed_Eyes animator and the Tweezer. The tweezer step
	/// therefore comes 3 seconds after the start.
	/// </summary>
	public IEnumerator remove_cocumber ()
	{		
		yield return new WaitForSeconds (2f);
		elnerex.move_y ("eye_cocumber_1", -8f, 1f);
		elnerex.move_y ("eye_cocumber_2", -8f, 1f);

		yield return new WaitForSeconds (1f);
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("eye_brow");
		foreach (GameObject obj in objs) {

			elnerex.col_on (obj);
		}
		GameObject.Find("Closed_Eyes").GetComponent<Animator>().enabled=true;
		elnerex.pop_up ("Tweezer");
		elnerex.col_on ("Tweezer");

	}

	public void appear_neaxt_level ()
	{
		elnerex.amazing_u ();
		elnerex.pop_up (Next_button);
		Next_button.SetActive (true);
	}

	IEnumerator Next_level()
	{
		elnerex.hit (Next_button);
		elnerex.click_3 ();
		yield return new WaitForSeconds(1f);
		LoadingScene.SceneNumber=2;
		SceneManager.LoadScene ("LoadingScene");

	}
}
