/*
 * Runs an exercise step where progress grows only through scrollbar changes, which also scrub the
 * exercise animation. Once the bar is full, the next button appears. Update is empty, so holding
 * without moving the slider adds nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using aliahmad_namespace;

public class Exercise_6 : MonoBehaviour
{
    public GameObject scroll_bar, character, fill_img;

    public GameObject Next_button;

    float scroll_value = 0;

    void Start()
    {
        TeldetixRenterix.ShowAddBanner(TeldetixRenterix.TeldetixAdPostion.BottomLeft);
    }

    void Update()
    {

    }

    public void scroll_bar_fun()
    {
        scroll_value = scroll_bar.GetComponent<Scrollbar>().value;
        // Normalized time comes straight from the scrollbar value, 0 to 1, on the default layer.
        character.GetComponent<Animator>().Play("exercise_6_animation", -1, scroll_value);

        // 0.001 per slider change, so 1000 changes fill the bar; the change that fills it calls
        // appear_neaxt_level, once.
        fill_img.GetComponent<Image>().fillAmount += .001f;
        if (fill_img.GetComponent<Image>().fillAmount >= 1f && !Next_button.activeSelf)
        {
            appear_neaxt_level();
        }
    }

   
    /// <summary>
    /// mouse_down and mouse_up enable the animator only between press and release.
    /// </summary>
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
        aliahmad.amazing_u();
        aliahmad.pop_up(Next_button);
        Next_button.SetActive(true);
    }
    IEnumerator Next_level()
    {
        aliahmad.hit(Next_button); aliahmad.click_3();
        yield return new WaitForSeconds(1);
        LoadingScene.SceneNumber = 4; SceneManager.LoadScene("LoadingScene");
    }
}
