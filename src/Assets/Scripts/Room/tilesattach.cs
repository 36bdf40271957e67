/*
 * Places four tiles in sequence on an "atiles" trigger. A tile tagged "tiles", "tiles2" or
 * "tiles3" is locked and slid to its own slot in a row at y 1.684, and the next tile is tweened to
 * the pickup spot. That tween's oncomplete calls boxEnable1, boxEnable2 or boxEnable3 to make the
 * next tile draggable. The "tiles4" tile completes the row, hides ind8 and springs the next button
 * in.
 */
using UnityEngine;
using System.Collections;

public class tilesattach : MonoBehaviour {
	public GameObject til1;
	public GameObject til2;
	public GameObject til3;
	public GameObject til4;

	public GameObject tilo1;
	public GameObject tilo2;
	public GameObject tilo3;
	public GameObject tilo4;

	public GameObject ind8;

	public GameObject next;

	
	// Use this for initialization
	void Start () {
	
	}

	IEnumerator OnTriggerEnter( Collider col )
	{
		yield return new WaitForSeconds(0);
		
		Debug.Log("outside");
		
		
		
		if(col.gameObject.tag=="tiles" && gameObject.tag=="atiles")
		{
			Debug.Log("inside1");
			// Drag and the collider go off before the move, so the placed tile cannot be dragged
			// again or raise another trigger contact.
			col.gameObject.GetComponent<Drag>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-1.1187f,1.684f,0), "time", 1f, "islocal",true,"easetype","linear","delay",0f));
			// The one-second delay starts the next tile only after the placed tile's one-second
			// slide has ended. When the move completes, iTween calls boxEnable1 by name on this
			// object.
			iTween.MoveTo(til2, iTween.Hash("Position", new Vector3(-3.3751f,-1.6312f,0), "time", 1f, "islocal",true,"easetype","linear","delay",1f,"oncomplete","boxEnable1","oncompleteTarget",gameObject));

		}

		if(col.gameObject.tag=="tiles2" && gameObject.tag=="atiles")
		{
			Debug.Log("inside2");
			col.gameObject.GetComponent<Drag>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-0.3f,1.684f,0), "time", 1f, "islocal",true,"easetype","linear","delay",0f));
			iTween.MoveTo(til3, iTween.Hash("Position", new Vector3(-3.3751f,-1.6312f,0), "time", 1f, "islocal",true,"easetype","linear","delay",1f,"oncomplete","boxEnable2","oncompleteTarget",gameObject));

		}
		if(col.gameObject.tag=="tiles3" && gameObject.tag=="atiles")
		{
			Debug.Log("inside3");
			col.gameObject.GetComponent<Drag>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(0.54f,1.684f,0), "time", 1f, "islocal",true,"easetype","linear","delay",0f));
			iTween.MoveTo(til4, iTween.Hash("Position", new Vector3(-3.3751f,-1.6312f,0), "time", 1f, "islocal",true,"easetype","linear","delay",1f,"oncomplete","boxEnable3","oncompleteTarget",gameObject));

		}

		if(col.gameObject.tag=="tiles4" && gameObject.tag=="atiles")
		{
			Debug.Log("inside4");
			col.gameObject.GetComponent<Drag>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(1.37f,1.684f,0), "time", 1f, "islocal",true,"easetype","linear","delay",0f));
			ind8.SetActive(false);
			Debug.Log("next");
			iTween.MoveTo(next, iTween.Hash("Position", new Vector3(3.77f,-2.2706f,0), "time", 2f, "islocal",true,"easetype","spring"));
			
			
		}

			
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// The next tile becomes draggable only after it has reached the pickup spot, so it cannot be
	/// grabbed mid-tween.
	/// </summary>
	void boxEnable1()
	{
		Debug.Log("Hello");
		til2.GetComponent<BoxCollider>().enabled=true;
		til2.GetComponent<Drag>().enabled=true;
	}
	void boxEnable2()
	{
		Debug.Log("Hello");
		til3.GetComponent<BoxCollider>().enabled=true;
		til3.GetComponent<Drag>().enabled=true;
	}
	void boxEnable3()
	{
		Debug.Log("Hello");
		til4.GetComponent<BoxCollider>().enabled=true;
		til4.GetComponent<Drag>().enabled=true;
	}

}
