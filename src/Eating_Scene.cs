/*
 * Runs the juice-drinking step, in which each of five buttons calls juices with a number from 1 to
 * 5 that picks a fruit from fruits. All buttons lock while that fruit slides in, animates and
 * slides out, then unlock. Fruits 3 and 5 also show a fill image that Update drains frame by frame
 * and refills two seconds after it empties. Every finished drink shows the next button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using aliahmad_namespace;

public class Eating_Scene : MonoBehaviour
{
    public GameObject[] fruits;
    public GameObject mango_image, strawberry;
    bool ch_1 = false,ch_2=false;
    public GameObject btn_1, btn_2, btn_3, btn_4, btn_5;
    public GameObject Next_button;
    void Start()
    {
        TeldetixRenterix.ShowAddBanner(TeldetixRenterix.TeldetixAdPostion.BottomLeft);
    }

    void Update()
    {
        // fillAmount drops 0.01 per frame, so a full image empties in 100 frames, about 1.7
        // seconds at 60 frames per second. Clearing ch_1 first stops the drain and keeps the reset
        // coroutine from starting twice.
        if (ch_1) 
        {
            mango_image.GetComponent<Image>().fillAmount -= .01f;
            if (mango_image.GetComponent<Image>().fillAmount <= 0f)
            {
                ch_1 = false; mango_image.SetActive(false);
                StartCoroutine(mango_reset());
            }
        }

        if (ch_2)
        {
            strawberry.GetComponent<Image>().fillAmount -= .01f;
            if (strawberry.GetComponent<Image>().fillAmount <= 0f)
            {
                ch_2 = false; strawberry.SetActive(false);
                StartCoroutine(strawberry_reset());
            }
        }
    }

    IEnumerator mango_reset()
    {
        yield return new WaitForSeconds(2);
        aliahmad.sprite_on("juice_layer"); mango_image.GetComponent<Image>().fillAmount = 1f;
    }
    IEnumerator strawberry_reset()
    {
        yield return new WaitForSeconds(2);
        aliahmad.sprite_on("strawberry_layer"); strawberry.GetComponent<Image>().fillAmount = 1f;
    }

    /// <summary>
    /// n is 1-based, so n = 3 uses fruits[2]; values outside 1 to fruits.Length throw.
    /// </summary>
    public void juices(int n)
    {
        // btn press sound
        aliahmad.particles_3();
        aliahmad.click_6();

        disable_btns();
        fruits[n-1].SetActive(true);

        aliahmad.move_x(fruits[n-1], -1.65f, 1);
        StartCoroutine(sub_function_juices(n));
    }

    /// <summary>
    /// Rebind resets the animator to its first pose before it is enabled, so each drink replays
    /// from the start. Setting speed to 0 then holds the pose for two seconds while the drinking
    /// sound plays.
    /// </summary>
    IEnumerator sub_function_juices(int m)
    {
        yield return new WaitForSeconds(1);
        fruits[m-1].GetComponent<Animator>().Rebind();
        fruits[m-1].GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(.35f);
        fruits[m-1].GetComponent<Animator>().speed = 0;
        GameObject.Find("drinking").GetComponent<AudioSource>().Play();

        if (m == 3) 
        {
            mango_image.SetActive(true);aliahmad.sprite_off("juice_layer"); ch_1 = true;
        }
        if (m == 5)
        {
            strawberry.SetActive(true); aliahmad.sprite_off("strawberry_layer"); ch_2 = true;
        }

        yield return new WaitForSeconds(2);
        fruits[m-1].GetComponent<Animator>().speed = 1;

        yield return new WaitForSeconds(1.5f);
        fruits[m-1].GetComponent<Animator>().enabled = false;
        GameObject.Find("drinking").GetComponent<AudioSource>().Stop();

        aliahmad.move_x(fruits[m-1], -8.6f, .1f);

        // Buttons unlock only here, at the end of the sequence, so a second juice cannot start
        // while one is running.
        enable_btns();
        appear_neaxt_level();
    }

    void disable_btns()
    {
        btn_1.GetComponent<Button>().interactable = false; btn_2.GetComponent<Button>().interactable = false;
        btn_3.GetComponent<Button>().interactable = false; btn_4.GetComponent<Button>().interactable = false;
        btn_5.GetComponent<Button>().interactable = false;
    }
    void enable_btns()
    {
        btn_1.GetComponent<Button>().interactable = true; btn_2.GetComponent<Button>().interactable = true;
        btn_3.GetComponent<Button>().interactable = true; btn_4.GetComponent<Button>().interactable = true;
        btn_5.GetComponent<Button>().interactable = true;
    }

    public void appear_neaxt_level()
    {
        aliahmad.amazing_u();
        aliahmad.pop_up(Next_button);
        Next_button.SetActive(true);
    }
    /// <summary>
    /// SceneNumber is static and is set before LoadScene, so it is already in place when the
    /// loading scene starts.
    /// </summary>
    IEnumerator Next_level()
    {
        aliahmad.hit(Next_button); aliahmad.click_3();
        yield return new WaitForSeconds(1);
        LoadingScene.SceneNumber = 4; SceneManager.LoadScene("LoadingScene");
    }
}
