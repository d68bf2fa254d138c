/*
 * Fills the rectangle between start_point and end_point with copies of the msk resource on a
 * 0.05-unit grid and parents each copy to clones_obj. When a collider whose tag equals Tag_String
 * enters, that object's BoxCollider is turned off and its SpriteMask is turned on.
 */
using UnityEngine;

public class Mask_Script : MonoBehaviour {
	public string Tag_String = string.Empty;
	public GameObject start_point, end_point,clones_obj;
	Vector3 start_axis, end_axis;
	bool ch;
	int count;

	// Use this for initialization
	void Start () {
		start_axis = start_point.transform.position;
		end_axis = end_point.transform.position;
		instantiate_fun ();
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == Tag_String) {
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<SpriteMask>().enabled=true;
		}
	}
	public void instantiate_fun ()
	{
		// Rows run downward from the start y and columns run rightward from the start x, and both
		// end bounds are exclusive. If end_point is not below and to the right of start_point, no
		// copies are made. A 1 by 1 area gives roughly 20 by 20 copies.
		for(float i=start_axis.y; i>end_axis.y; i-=0.05f)
		{
			for(float j=start_axis.x; j<end_axis.x; j+=0.05f)
			{
				GameObject obj = Instantiate(Resources.Load("msk"), new Vector3(j,i,0f), Quaternion.identity) as GameObject;
				obj.gameObject.transform.parent = clones_obj.transform;
			}
		}
	}
}
