/*
 * Runs a gymnastics scene with five routine buttons, each tied to one animated object. A press
 * plays effects, sets that routine's flag, checks whether all five flags are set, and then starts
 * that routine's coroutine. Every coroutine hides the rope sprite and locks all buttons, which
 * also starts the crowd sounds. It then deactivates all five objects, reactivates its own, waits
 * half a second, starts its Animator, and unlocks the buttons after its own timing. The flags are
 * never cleared, so once all five are set, every later press shows the next button again.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using elnerex_namespace;

public class Gymnastic_Script : MonoBehaviour {
    public GameObject Anim_Obj_1;
    public GameObject Anim_Obj_2;
    public GameObject Anim_Obj_3;
    public GameObject Anim_Obj_4;
    public GameObject Anim_Obj_5;
    public GameObject btn_1;
    public GameObject btn_2;
    public GameObject btn_3;
    public GameObject btn_4;
    public GameObject btn_5;

    /// <summary>
    /// One flag per routine. Each is set by the matching animation_ method and read only by
    /// leavel_clear_ch.
    /// </summary>
    bool ch_1, ch_2, ch_3, ch_4, ch_5;
    public GameObject Next_button;

    // Use this for initialization
    void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BANNER_TOP);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void animation_1()
    {
        elnerex.click_5();
        elnerex.particles_3();
        ch_1 = true;
        // The check runs before the routine starts, so the fifth distinct routine reveals the next
        // button at once rather than after its animation.
        leavel_clear_ch();
        StartCoroutine(sub_anim_1());
    }
    public void animation_2()
    {
        elnerex.click_5();
        elnerex.particles_3();
        ch_2 = true;
        leavel_clear_ch();
        StartCoroutine(sub_anim_2());

    }
    public void animation_3()
    {
        elnerex.click_5();
        elnerex.particles_3();
        ch_3 = true;
        leavel_clear_ch();
        StartCoroutine(sub_anim_3());

    }
    public void animation_4()
    {
        elnerex.click_5();
        elnerex.particles_3();
        ch_4 = true;
        leavel_clear_ch();
        StartCoroutine(sub_anim_4());

    }
    public void animation_5()
    {
        elnerex.click_5();
        elnerex.particles_3();
        ch_5 = true;
        leavel_clear_ch();
        StartCoroutine(sub_anim_5());

    }
    IEnumerator sub_anim_1()
    {
        elnerex.sprite_off("Rope");
        // Locking happens before any wait, so a second press cannot start an overlapping routine
        // while this one runs.
        disable_btns();
        // Deactivating all five objects stops whichever routine was showing; only this routine's
        // object is then reactivated.
        Anim_Obj_1.SetActive(false);
        Anim_Obj_2.SetActive(false);
        Anim_Obj_3.SetActive(false);
        Anim_Obj_4.SetActive(false);
        Anim_Obj_5.SetActive(false);


        Anim_Obj_1.SetActive(true);
        // After the half-second wait, Rebind resets the Animator to its default pose, so enabling
        // it replays the routine from the start.
        yield return new WaitForSeconds(0.5f);
        Anim_Obj_1.GetComponent<Animator>().Rebind();
        Anim_Obj_1.GetComponent<Animator>().enabled=true;


        // There is no wait after enabling, so the buttons unlock 0.5 s after the press while the
        // animation keeps playing.
        enable_btns();
    }
    IEnumerator sub_anim_2()
    {
        elnerex.sprite_off("Rope");

        disable_btns();
        Anim_Obj_1.SetActive(false);
        Anim_Obj_2.SetActive(false);
        Anim_Obj_3.SetActive(false);
        Anim_Obj_4.SetActive(false);
        Anim_Obj_5.SetActive(false);


        Anim_Obj_2.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Anim_Obj_2.GetComponent<Animator>().Rebind();
        Anim_Obj_2.GetComponent<Animator>().enabled=true;
        // Slides bg_01 to x -9.59 over 2 s and back to 0 over 2 s, so the buttons stay locked for
        // about 0.5 + 2 + 2 = 4.5 s.
        elnerex.move_x("bg_01", -9.59f, 2f);
        yield return new WaitForSeconds(2f);
        elnerex.move_x("bg_01", 0, 2f);
        yield return new WaitForSeconds(2f);
        enable_btns();
    }
    IEnumerator sub_anim_3()
    {
        elnerex.sprite_off("Rope");

        disable_btns();
        Anim_Obj_1.SetActive(false);
        Anim_Obj_2.SetActive(false);
        Anim_Obj_3.SetActive(false);
        Anim_Obj_4.SetActive(false);
        Anim_Obj_5.SetActive(false);

        Anim_Obj_3.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Anim_Obj_3.GetComponent<Animator>().Rebind();
        Anim_Obj_3.GetComponent<Animator>().enabled=true;
        // The rope is shown only during this routine; every routine hides it again when it starts.
        elnerex.sprite_on("Rope");

        // bg_01 slides for 4 s and then returns to 0 in 0.1 s. The buttons unlock as soon as that
        // return starts, about 4.5 s after the press.
        elnerex.move_x("bg_01", -9.59f, 4f);
        yield return new WaitForSeconds(4f);

        elnerex.move_x("bg_01", 0, 0.1f);

        enable_btns();
    }
    IEnumerator sub_anim_4()
    {
        elnerex.sprite_off("Rope");

        disable_btns();

        Anim_Obj_1.SetActive(false);
        Anim_Obj_2.SetActive(false);
        Anim_Obj_3.SetActive(false);
        Anim_Obj_4.SetActive(false);
        Anim_Obj_5.SetActive(false);

        Anim_Obj_4.SetActive(true);
        yield return new WaitForSeconds(0.5f);


        // Unlike routines 1 to 3 there is no Rebind here. The Animator runs for 4 s and is then
        // disabled, which freezes the last pose.
        Anim_Obj_4.GetComponent<Animator>().enabled=true;

        yield return new WaitForSeconds(4f);

        Anim_Obj_4.GetComponent<Animator>().enabled=false;

        enable_btns();
    }

    IEnumerator sub_anim_5()
    {
        elnerex.sprite_off("Rope");

        disable_btns();
        Anim_Obj_1.SetActive(false);
        Anim_Obj_2.SetActive(false);
        Anim_Obj_3.SetActive(false);
        Anim_Obj_4.SetActive(false);
        Anim_Obj_5.SetActive(false);


        Anim_Obj_5.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        // The buttons unlock 1 s after playback starts, which is 1.5 s after the press.
        Anim_Obj_5.GetComponent<Animator>().enabled=true;
        yield return new WaitForSeconds(1f);

        enable_btns();
    }
    /// <summary>
    /// The three audio objects are looked up by scene name on every call, so renaming them in the
    /// scene breaks this lookup.
    /// </summary>
    void disable_btns()
    {
        GameObject.Find("children voice hey").GetComponent<AudioSource>().Play();
        GameObject.Find("children voices").GetComponent<AudioSource>().Play();
        GameObject.Find("clapping").GetComponent<AudioSource>().Play();

        btn_1.GetComponent<Button>().interactable = false;
        btn_2.GetComponent<Button>().interactable = false;
        btn_3.GetComponent<Button>().interactable = false;
        btn_4.GetComponent<Button>().interactable = false;
        btn_5.GetComponent<Button>().interactable=false;

    }
    void enable_btns()
    {
        btn_1.GetComponent<Button>().interactable = true;
        btn_2.GetComponent<Button>().interactable = true;
        btn_3.GetComponent<Button>().interactable = true;
        btn_4.GetComponent<Button>().interactable = true;
        btn_5.GetComponent<Button>().interactable=true;




    }
    /// <summary>
    /// True only after all five routines have been pressed at least once, in any order.
    /// </summary>
    void leavel_clear_ch()
    {
        if (ch_1 == true && ch_2 == true && ch_3 == true && ch_4 == true && ch_5==true)
        {
            appear_neaxt_level();
        }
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

        // Back to the level selection, scene 4, through the loading scene.
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene");
    }
}
