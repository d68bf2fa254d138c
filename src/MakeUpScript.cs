/*
 * Drives a makeup screen where three selection methods show one of three option panels and three
 * button handlers apply the chosen blush, eye shade or lipstick sprites. Each handler sets its own
 * flag, and the next-level button is shown only once all three flags are set. The handlers take a
 * 1-based option number n and index the matching sprite arrays with n-1, so for n = 1 they read
 * element 0 of each array.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using elnerex_namespace;
public class MakeUpScript : MonoBehaviour
{
	public GameObject blush_panel, eye_shade_panel, lipstick_panel;
	public GameObject blushon_1, blushon_2;
	public GameObject eyeshade_1, eyeshade_2;
	public GameObject lips;
	public GameObject blushon_brush, eyeshade_brush, lipstick;
	/// <summary>
	/// Each pair of arrays is indexed with the same option number, so entry k of one array goes
	/// with entry k of the other and the arrays need matching lengths.
	/// </summary>
	public Sprite[] blushon_sprites_1, blushon_sprites_2;
	public Sprite[] eyeshade_sprites_1, eyeshade_sprites_2;
	public Sprite[] lips_sprites;
	public Sprite[] lipstick_sprites;
	public Sprite[] bristle_sprites;
	public GameObject face;
	public GameObject Next_button;
	/// <summary>
	/// Completion flags for blush, eye shade and lipstick. They are only ever set to true, so
	/// picking the same product again does not change the result of chech_next.
	/// </summary>
	bool ch_1,ch_2,ch_3;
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
	/// All three selection methods pass the same x of 8 to the three tool objects and use the same
	/// face scale and position. They differ only in which panel is left active.
	/// </summary>
	public void blush_selection ()
	{
		blush_panel.SetActive (true);
		eye_shade_panel.SetActive (false);
		lipstick_panel.SetActive (false);
		elnerex.move_x (lipstick, 8f, 1f);
		elnerex.move_x (blushon_brush, 8f, 1f);
		elnerex.move_x (eyeshade_brush, 8f, 1f);
		elnerex.scale (face, 0.6f, 0.6f, 1f);
		elnerex.move (face, -2f, 0.31f, 1f);
	}

	public void eyeshade_selection ()
	{
		blush_panel.SetActive (false);
		eye_shade_panel.SetActive (true);
		lipstick_panel.SetActive (false);
		elnerex.move_x (lipstick, 8f, 1f);
		elnerex.move_x (blushon_brush, 8f, 1f);
		elnerex.move_x (eyeshade_brush, 8f, 1f);
		elnerex.scale (face, 0.6f, 0.6f, 1f);
		elnerex.move (face, -2f, 0.31f, 1f);
	}

	public void lipstick_selection ()
	{
		blush_panel.SetActive (false);
		eye_shade_panel.SetActive (false);
		lipstick_panel.SetActive (true);
		elnerex.move_x (lipstick, 8f, 1f);
		elnerex.move_x (blushon_brush, 8f, 1f);
		elnerex.move_x (eyeshade_brush, 8f, 1f);
		elnerex.scale (face, 0.6f, 0.6f, 1f);
		elnerex.move (face, -2f, 0.31f, 1f);
	}

	public void Blushon_btn_fun (int n)
	{
		ch_1 = true;
		// Alpha is set to 0 before the sprite swap, so the new blush sprite starts fully
		// transparent. Nothing in this class raises the alpha again.
		blushon_1.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 0f);
		blushon_1.GetComponent<SpriteRenderer>().sprite = blushon_sprites_1[n-1];
		blushon_2.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 0f);
		blushon_2.GetComponent<SpriteRenderer>().sprite = blushon_sprites_2[n-1];
		elnerex.move_x (blushon_brush, 1.1f, 1f);
		if (chech_next ()) {
			appear_neaxt_level ();
		}
	}

	public void Eyeshade_btn_fun (int n)
	{
		ch_2 = true;
		eyeshade_1.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 0f);
		eyeshade_1.GetComponent<SpriteRenderer>().sprite = eyeshade_sprites_1[n-1];
		eyeshade_2.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 0f);
		eyeshade_2.GetComponent<SpriteRenderer>().sprite = eyeshade_sprites_2[n-1];
		elnerex.move_x (eyeshade_brush, 1.1f, 1f);
		if (chech_next ()) {
			appear_neaxt_level ();
		}
	}

	public void lipstick_btn_fun (int n)
	{
		ch_3 = true;
		lips.GetComponent<SpriteRenderer>().sprite = lips_sprites[n-1];
		lipstick.GetComponent<SpriteRenderer>().sprite = lipstick_sprites[n-1];
		// Every object tagged msk loses its SpriteMask and gets its BoxCollider back, which is the
		// reverse of what Mask_Script.OnTriggerEnter does to a touched object.
		GameObject[] objs = GameObject.FindGameObjectsWithTag ("msk");
		foreach (GameObject obj in objs) {
			obj.GetComponent<SpriteMask>().enabled = false;
			obj.GetComponent<BoxCollider>().enabled = true;
		}
		elnerex.scale (face, 2f, 2f, 1f);

		elnerex.move (face, -2.46f, 4.36f, 1f);
		elnerex.move_x (lipstick, 1f, 1f);

		if (chech_next ()) {
			appear_neaxt_level ();
		}
	}

	bool chech_next ()
	{

		if (ch_1 && ch_2 && ch_3) {
			return true;
		} else {
			return false;
		}
	}

	public void appear_neaxt_level ()
	{
		elnerex.amazing_u ();
		elnerex.pop_up (Next_button);
		Next_button.SetActive (true);

		}
	/// <summary>
	/// Waits one second after the button calls, then stores 3 in LoadingScene.SceneNumber before
	/// loading the scene named LoadingScene.
	/// </summary>
	IEnumerator Next_level()
	{
		elnerex.hit (Next_button);
		elnerex.click_3 ();
		yield return new WaitForSeconds(1f);
		LoadingScene.SceneNumber=3;
		SceneManager.LoadScene ("LoadingScene");

	}
}
