/*
 * Stops the car at tagged trigger points and hands control to the next direction button. When the
 * car (tag "cartrig") enters, this object's own tag picks the waypoint. The code clears
 * GameManager.Instance.car_move so the scene controller stops moving the car, enables the next
 * button, and disables this waypoint's BoxCollider so it fires once. The "cartrig5" waypoint
 * instead ends the level.
 */
using UnityEngine;
using System.Collections;

public class cartrig : MonoBehaviour
{
	public GameObject btn_up,btn_dwn,btn_rte,btn_lft;

	public GameObject col1,col2,col3,col4;

	public ParticleSystem fire;
	public AudioSource end;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	IEnumerator OnTriggerEnter (Collider col) {
		// Unity runs this handler as a coroutine, and a zero-second wait resumes it on a later
		// frame, so the tag checks below run after the contact frame.
		yield return new WaitForSeconds(0f);
		Debug.Log ("outside");
		// A GameObject has exactly one tag, so at most one of these branches runs per contact.
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="cartrig1") {
			Debug.Log ("insdie1");
			btn_dwn.GetComponent<Animator>().enabled = true;
			btn_dwn.GetComponent<tk2dButton>().enabled = true;
			col1.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.car_move = false;
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="cartrig2") {
			Debug.Log ("insdie2");
			btn_lft.GetComponent<Animator>().enabled = true;
			btn_lft.GetComponent<tk2dButton>().enabled = true;
			col2.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.car_move = false;
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="caartrig3") {
			Debug.Log ("insdie3");
			GameManager.Instance.car_move = false;
			btn_dwn.GetComponent<Animator>().enabled = true;
			btn_dwn.GetComponent<tk2dButton>().enabled = true;
			col3.GetComponent<BoxCollider>().enabled = false;
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="cartrig5") {
			Debug.Log ("insdie3");
			GameManager.Instance.car_move = false;
			col4.GetComponent<BoxCollider>().enabled = false;
			// The fire effect and end sound play while the coroutine waits four seconds, then
			// "3_parking1_scene" replaces this scene.
			fire.Play();
			end.Play();
			yield return new WaitForSeconds(4f);
			Application.LoadLevel("3_parking1_scene");
		}



	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
