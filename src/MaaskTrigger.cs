/*
 * Counts the "msk" objects this trigger touches. Each hit enables that object's SpriteMask and
 * disables its collider. After the 80th hit, the trigger and brush are disabled and the brush
 * moves to x -8. Then every mask is enabled, the water drops are made opaque white and hidden, and
 * Shower becomes draggable and moves to x 2.25.
 */
using UnityEngine;
using elnerex_namespace;

public class MaaskTrigger : MonoBehaviour {
    public GameObject brush;

    int count;



    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag== "msk")
        {
            col.gameObject.GetComponent<SpriteMask>().enabled = true;
            // Disabling the piece's collider means it cannot enter again and be counted twice.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;

            count++;
            // count > 79 is true on the 80th hit; any pieces not yet hit are enabled in the sweep
            // below.
            if (count>79)
            {
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                // Removing Drag and the brush collider stops the player from moving the brush
                // before it slides away.
                Destroy(brush.gameObject.GetComponent<Drag>());
                brush.GetComponent<BoxCollider>().enabled = false;

                elnerex.move_x(brush,-8, 1);

                GameObject[] ObjectArray = GameObject.FindGameObjectsWithTag("msk");
                foreach (GameObject obj in ObjectArray)
                {
                    elnerex.col_on(obj);
                    obj.GetComponent<SpriteMask>().enabled = true;
                }
                ObjectArray = null;

                ObjectArray = GameObject.FindGameObjectsWithTag("water_drops");
                foreach (GameObject obj in ObjectArray)
                {
                    elnerex.col_on (obj);
                    // Each drop is reset to opaque white and then hidden by turning off its
                    // renderer.
                    obj.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    obj.GetComponent<SpriteRenderer>().enabled = false;
                }

                GameObject.Find("Shower").AddComponent<Drag>();
                elnerex.col_on("Shower");
                elnerex.move_x("Shower", 2.25f, 1);

            }
        }
    }
}
