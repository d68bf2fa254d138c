/*
 * Works like the other exercise steps with its own animation, except that only time held down
 * fills progress; moving the scrollbar just scrubs the animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using aliahmad_namespace;

public class Exercise_2 : MonoBehaviour
{
    public GameObject scroll_bar, character, fill_img;
    public GameObject Next_button;

    float scroll_value = 0;

    bool ch = false;
    void Start()
    {
        TeldetixRenterix.ShowAddBanner(TeldetixRenterix.TeldetixAdPostion.BottomLeft);
    }

    void Update()
    {
        if (ch)
        {
            // Adds 0.001 per frame while held, so a full bar takes 1000 frames, about 17 seconds
            // at 60 frames per second.
            fill_img.GetComponent<Image>().fillAmount += .001f;
            if (fill_img.GetComponent<Image>().fillAmount >= 1f && !Next_button.activeSelf)
            {
                // Runs once, on the frame the bar fills.
                appear_neaxt_level();
            }
        }
    }

    public void scroll_bar_fun()
    {
        scroll_value = scroll_bar.GetComponent<Scrollbar>().value;
        character.GetComponent<Animator>().Play("exercise_2_animation", -1, scroll_value);
    }

    /// <summary>
    /// ch is the only link between the press and Update's fill; mouse_up clears it and stops the
    /// animator.
    /// </summary>
    public void mouse_down()
    {
        character.GetComponent<Animator>().enabled = true;
        ch = true;
    }

    public void mouse_up()
    {
        character.GetComponent<Animator>().enabled = false;
        ch = false;
    }

    public void appear_neaxt_level()
    {
        aliahmad.amazing_u();
        aliahmad.pop_up(Next_button);
        Next_button.SetActive(true);
    }
    /// <summary>
    /// SceneNumber is static and is set before LoadScene, after a one-second pause that follows the
    /// button effect and sound.
    /// </summary>
    IEnumerator Next_level()
    {
        aliahmad.hit(Next_button); aliahmad.click_3();
        yield return new WaitForSeconds(1);
        LoadingScene.SceneNumber = 4; SceneManager.LoadScene("LoadingScene");

    }
}
