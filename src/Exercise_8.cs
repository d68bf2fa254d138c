/*
 * Scrubs an exercise animation with a scrollbar and fills a progress image as the bar moves. Each
 * scroll event sets the character's animation to the bar's value as normalized time and adds 0.001
 * to the fill image. When the fill reaches 1, the next button is revealed once. mouse_down and
 * mouse_up enable and disable the character's Animator.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using elnerex_namespace;

public class Exercise_8 : MonoBehaviour {

    public GameObject scroll_bar;
    public GameObject character;
    public GameObject fill_img;
    public GameObject Next_button;
    float scroll_value;

    // Use this for initialization
    void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BANNER_TOP);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void scroll_bar_fun()
    {
        scroll_value = scroll_bar.GetComponent<Scrollbar>().value;
        // Layer -1 plays the first state with this name; a bar value of 0.5 jumps to the middle of
        // the clip.
        character.GetComponent<Animator>().Play("exercise_8_animation", -1, scroll_value);

        // Progress counts scroll events, not distance moved: starting from an empty fill, 1000
        // events reach 1.
        fill_img.GetComponent<Image>().fillAmount = fill_img.GetComponent<Image>().fillAmount + 0.001f;
        // The activeSelf check keeps the reward and pop-up from repeating on later scroll events
        // once the button is visible.
        if (fill_img.GetComponent<Image>().fillAmount >= 1 && !Next_button.activeSelf)
        {
            appear_neaxt_level();
        }
    }
    public void mouse_down()
    {
        character.GetComponent<Animator>().enabled = true;
    }
    public void mouse_up()
    {
        character.GetComponent<Animator>().enabled = false;
    }
    public void appear_neaxt_level()
    {
        elnerex.amazing_u();
        elnerex.pop_up(Next_button);
        Next_button.SetActive(true);
    }
    IEnumerator Next_level()
    {
        elnerex.hit(Next_button);
        elnerex.click_3();
        yield return new WaitForSeconds(1.0f);
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene");
    }
}
