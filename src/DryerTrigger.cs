/*
 * Counts water drops that the dragged dryer has fully faded, and after enough of them ends the
 * drying step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using aliahmad_namespace;

public class DryerTrigger : MonoBehaviour
{
    bool ch = false;
    public int count = 0;

    /// <summary>
    /// Each trigger hit sets the drop's colour to white and lowers its alpha by 0.25, so a drop at
    /// alpha 1 reaches 0 on its fourth hit. At that point its collider is switched off so it cannot
    /// be counted again, and count rises.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "water_drops")
        {
            col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a-.25f);

            if(col.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
            {
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                count++;

                // count > 5 means the sixth cleared drop. The dryer then loses its Drag component
                // and collider, its steam and sound stop, and every tagged drop is hidden.
                if (count>5)
                {
                    Destroy(GetComponent<Drag>());
                    GetComponent<BoxCollider>().enabled = false;

                    aliahmad.pop_Stop(gameObject);
                    GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
                    GameObject.Find("air filling").GetComponent<AudioSource>().Stop();

                    aliahmad.move_x(gameObject, 8f, 1.0f);

                    GameObject[] waterdrops; waterdrops = GameObject.FindGameObjectsWithTag("water_drops");
                    foreach (var water in waterdrops)
                    {
                        aliahmad.sprite_off(water);
                        aliahmad.col_off(water);
                    }

                    // ch marks the first completion, which shows the bowl and resets count; a
                    // later completion runs Move_Table.
                    if (!ch)
                    {
                        ch = true;
                        aliahmad.pop_up("bowl"); aliahmad.but_on("bowl"); count = 0;
                    }
                    else if(ch)StartCoroutine(Move_Table());                                      
                }
            }
        }
    }
    /// <summary>
    /// Waits out the one-second table move before enabling the cucumbers and showing the closed
    /// eyes.
    /// </summary>
    IEnumerator Move_Table()
    {
        aliahmad.move_x("Table_Items", -9.52f, 1f);
        yield return new WaitForSeconds(1);

        aliahmad.pop_up("cucumber");aliahmad.pop_up("cucumber (1)");
        aliahmad.col_on("cucumber");aliahmad.col_on("cucumber (1)");
        aliahmad.col_on("eye_cocumber_1"); aliahmad.col_on("eye_cocumber_2");

        GameObject.Find("Closed_Eyes").GetComponent<Animator>().enabled = false;
        aliahmad.sprite_on("close_eyes_1");
        aliahmad.sprite_on("close_eyes_2");
    }
}
