/*
 * Handles the room key being dropped on a "tkey"-tagged target. The key is locked, slid to a fixed
 * local spot and hidden, and then a thank-you panel shows for three seconds before the next button
 * springs into view.
 */
using UnityEngine;
using System.Collections;

public class keytrigreturn : MonoBehaviour {
	public GameObject keyind;
	public GameObject keytrig;
	public GameObject roomkey;
	public GameObject text_pannel;
	public GameObject text3;
	public GameObject cook_btn;
	public GameObject next;
	public AudioSource end;
	public ParticleSystem fire; 
	public ParticleSystem thnk; 
	
	// Use this for initialization
	void Start () {
	
	}

	IEnumerator OnTriggerEnter( Collider col )
	{
		yield return new WaitForSeconds(0);
		
		Debug.Log("outside");
		
		
		if(col.gameObject.tag=="key" && gameObject.tag=="tkey")
		{
			Debug.Log("tag match");
			keyind.SetActive(false);
			roomkey.GetComponent<Drag>().enabled=false;
			// Drag and the key's collider go off before the move, so the player cannot pull the
			// key away mid-tween and it raises no more trigger contacts.
			roomkey.GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(roomkey, iTween.Hash("Position", new Vector3(-0.3559f,-2.9362f,0), "time", 1.5f, "islocal",true,"easetype","linear"));
			// The 2-second wait outlasts the 1.5-second tween, so the key reaches its spot before
			// it is hidden.
			yield return new WaitForSeconds(2f);
			roomkey.SetActive(false);
			yield return new WaitForSeconds(1f);
			text_pannel.SetActive(true);
			thnk.Play();
			yield return new WaitForSeconds(3f);
			text_pannel.SetActive(false);
			iTween.MoveTo(next, iTween.Hash("Position", new Vector3(3.54f,-2.2706f,0), "time", 2f, "islocal",true,"easetype","spring"));
		}
		
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
