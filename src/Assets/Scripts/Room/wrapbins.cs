/*
 * Counts wrappers dropped into the bin. Each "dbin" object entering this "dbin" trigger raises
 * GameManager wrapcount, is locked and snapped into place, plays its animation and a sound, and is
 * then parented to the bin and slid inside. When wrapcount reaches four, the bin moves away and
 * the cleaner button is enabled.
 */
using UnityEngine;
using System.Collections;

public class wrapbins : MonoBehaviour {

	public GameObject wr1;
	public GameObject wr2;
	public GameObject wr3;
	public GameObject wr4;
	public GameObject wr5;
	public GameObject wr6;

	public GameObject bin;
	public GameObject clea_btn;
	public AudioSource binss;

	// Use this for initialization
	void Start () {
	
	}

	IEnumerator OnTriggerEnter( Collider col )
	{
		yield return new WaitForSeconds(0);
		
		Debug.Log("outside");
		
		if(col.gameObject.tag=="dbin" && gameObject.tag=="dbin")
		{
			Debug.Log("working");
			GameManager.Instance.wrapcount++;
			col.gameObject.GetComponent<Drag>().enabled=false;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-3.856f,-1.3833f,0), "time", 0f, "islocal",true,"easetype","linear"));
			yield return new WaitForSeconds(1);
			col.gameObject.GetComponent<Animator>().enabled=true;
			binss.Play();
			yield return new WaitForSeconds(1.2f);
			col.gameObject.GetComponent<Animator>().enabled=false;
			// Parenting makes the wrapper ride along when the bin moves off. The next local
			// position is measured from the bin.
			col.transform.parent = bin.transform;
			iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-0.0785f,-0.4523f,0), "time", 1f, "islocal",true,"easetype","linear","delay",1f));
			
		}
		// This check runs after the waits above, so the count it sees already includes the wrapper
		// that just arrived.
		if(col.gameObject.tag=="dbin" && GameManager.Instance.wrapcount==4)
		{
			Debug.Log("counter");
			iTween.MoveTo(bin, iTween.Hash("Position", new Vector3(-6f,-2.1102f,0), "time", 2f, "islocal",true,"easetype","linear","delay",2f));
			clea_btn.GetComponent<tk2dButton>().enabled=true;
			clea_btn.GetComponent<Animator>().enabled=true;
			GameManager.Instance.countobj++;
		}

	}

	// Update is called once per frame
	void Update () {
	
	}
}
