/*
 * Drives an exercise from a scrollbar and a press. The scrollbar value scrubs the exercise
 * animation, and both slider changes and time held down add to a progress fill that shows the next
 * button once full. Start puts the banner at the top left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using aliahmad_namespace;

public class Exercise_1 : MonoBehaviour
{
    public GameObject scroll_bar, character,fill_img;

    public GameObject Next_button;

    float scroll_value=0;

    bool ch = false;
    void Start()
    {
        TeldetixRenterix.ShowAddBanner(TeldetixRenterix.TeldetixAdPostion.TopLeft);
    }

    /// <summary>
    /// While held, the fill grows 0.001 per frame, so an empty bar fills in 1000 frames, about 17
    /// seconds at 60 frames per second.
    /// </summary>
    void Update()
    {
        if (ch)
        {
            fill_img.GetComponent<Image>().fillAmount += .001f;
            if (fill_img.GetComponent<Image>().fillAmount >= 1f && !Next_button.activeSelf)
            {
                // Calls appear_neaxt_level once, on the frame the bar fills.
                appear_neaxt_level();
            }
        }
    }

    

    public void scroll_bar_fun()
    {
        scroll_value = scroll_bar.GetComponent<Scrollbar>().value;
        // The scrollbar value, 0 to 1, is used as normalized time on the default layer, so the
        // slider position sets the animation frame directly.
        character.GetComponent<Animator>().Play("exercise_1_animation", -1, scroll_value);

        fill_img.GetComponent<Image>().fillAmount += .001f;
        if (fill_img.GetComponent<Image>().fillAmount >= 1f && !Next_button.activeSelf)
        {
            appear_neaxt_level();
        }
    }

    public void mouse_down()
    {
        character.GetComponent<Animator>().enabled = true;
        GameObject.Find("walking_machine").GetComponent<Animator>().enabled = true;
        ch = true;
    }
    /// <summary>
    /// Releasing pauses both animators and stops the frame-by-frame fill.
    /// </summary>
    public void mouse_up()
    {
        character.GetComponent<Animator>().enabled = false;
        GameObject.Find("walking_machine").GetComponent<Animator>().enabled = false;
        ch = false;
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
