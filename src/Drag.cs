/*
 * Lets the player drag a scene tool with the mouse, then snaps it back to where it started.
 * OnMouseDown stores the start position in the shared GameManager.Instance.is_old_position. It
 * then starts the sound, particle or animation effects chosen by the object's name and records the
 * pointer offset. OnMouseDrag follows the pointer, and OnMouseUp restores the stored position and
 * stops those effects. Other scripts can subscribe to the down, move and up events, and each one
 * is raised only after this class has done its own work.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using aliahmad_namespace;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Raised at the end of OnMouseDown; the null check lets the method run with no subscribers.
    /// </summary>
    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    /// <summary>
    /// Never assigned, so its z stays zero and every ScreenToWorldPoint call in this class uses
    /// that depth.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Object position minus the pointer's world position at press, so the grab point stays under
    /// the pointer while dragging instead of the object's centre jumping to it.
    /// </summary>
    private Vector3 offset;
    void OnMouseDown()
    {
        // Only one start position is kept, on the GameManager singleton, so whichever Drag was
        // pressed last overwrites it.
        GameManager.Instance.is_old_position = gameObject.transform.position; // old position   

        // Branches compare the GameObject name exactly, and the matching branch in OnMouseUp stops
        // each effect started here. GameObject.Find returns only active objects, so every target
        // must exist and be active, or the GetComponent call throws.
        if (name == "Soap_Bottle")
        {
            aliahmad.rotate(gameObject, -25f, 0.5f);
            GameObject.Find("ketchup_dripping").GetComponent<AudioSource>().Play();

            GameObject.Find("soapdropanim").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("soapdropanim").GetComponent<Animator>().enabled = true;

        }
       
        else if (name == "Sponge")
        {
            aliahmad.pop_Stop(gameObject);
            GameObject.Find("soap_sound").GetComponent<AudioSource>().Play();

            GameObject.Find("Closed_Eyes").GetComponent<Animator>().enabled = false;
            aliahmad.sprite_on("close_eyes_1");
            aliahmad.sprite_on("close_eyes_2");   
        }
    
        else if (name == "Shower")
        {
            GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
            GameObject.Find("shower_sound").GetComponent<AudioSource>().Play();
        }

        else if (name == "Tweezer")
        {
            aliahmad.pop_Stop(gameObject);
            gameObject.GetComponent<Animator>().enabled = true;
        }
        else if (name == "Dryer")
        {
            aliahmad.pop_Stop(gameObject);
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
            GameObject.Find("air filling").GetComponent<AudioSource>().Play();

        }

        else if (name == "Pimple_Popper")
        {
            aliahmad.pop_Stop(gameObject);
        }

  offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    private void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

    }
    void OnMouseUp()
    {
        gameObject.transform.position = GameManager.Instance.is_old_position; // back to starting position

        if (name == "Soap_Bottle")
        {
            GameObject.Find("ketchup_dripping").GetComponent<AudioSource>().Stop();
            aliahmad.rotate(gameObject, 0f, 0.5f);

            GameObject.Find("soapdropanim").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("soapdropanim").GetComponent<Animator>().enabled = false;

        }

        else if (name == "Sponge")
        {
            aliahmad.pop_up(gameObject);
            GameObject.Find("soap_sound").GetComponent<AudioSource>().Stop();
        }
        else if (name == "Shower")
        {
            GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("shower_sound").GetComponent<AudioSource>().Stop();
        }

        else if (name == "Tweezer")
        {
            aliahmad.pop_up(gameObject);
            gameObject.GetComponent<Animator>().enabled = false;
        }
        else if (name == "Dryer")
        {
            aliahmad.pop_up(gameObject);
            GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("air filling").GetComponent<AudioSource>().Stop();
        }

        else if (name == "Pimple_Popper")
        {
            aliahmad.pop_up(gameObject);
        }


        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
