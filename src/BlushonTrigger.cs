/*
 * Raises by 0.1 the alpha of any "blushon" sprite whose collider enters this trigger, and resets
 * its color to white.
 */
using UnityEngine;

public class BlushonTrigger : MonoBehaviour
{

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag== "blushon")
        {
            col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a+0.1f);
        }
    }
}
