/*
 * Each trigger object carries one of several tags that marks a waypoint on a longer route. When
 * the "cartrig" car enters, the matching branch stops the car through
 * GameManager.Instance.car_move and enables the animation and input of the button for the next
 * turn. Several branches also set GameManager.Instance.cartriger2 and increment
 * GameManager.Instance.cartriger3, a shared waypoint count. The parking controllers read that
 * count to choose how a button turns the car and scrolls the background. The "cartrig8" waypoint
 * ends the level.
 */
using UnityEngine;
using System.Collections;

public class cartrig2 : MonoBehaviour
{
	public GameObject btn_up,btn_dwn,btn_rte,btn_lft;
	
	public GameObject col1,col2,col3,col4,col5,col6;
	
	public ParticleSystem fire;
	public AudioSource end;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	IEnumerator OnTriggerEnter (Collider col) {
		// A zero-second wait defers the checks below to a later frame, because Unity runs this
		// IEnumerator handler as a coroutine.
		yield return new WaitForSeconds(0f);
		Debug.Log ("outside");
		// Only the car's tag counts, and a GameObject has one tag, so a single contact runs at
		// most one branch.
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="cartrig1") {
			Debug.Log ("insdie1");
			btn_up.GetComponent<Animator>().enabled = true;
			btn_up.GetComponent<tk2dButton>().enabled = true;
			col1.GetComponent<BoxCollider>().enabled = false;
			GameManager.Instance.car_move = false;
			
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="cartrig2") {
			Debug.Log ("insdie2");
			GameManager.Instance.car_move = false;
			btn_lft.GetComponent<Animator>().enabled = true;
			btn_lft.GetComponent<tk2dButton>().enabled = true;
			col2.GetComponent<BoxCollider>().enabled = false;
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="caartrig3") {
			Debug.Log ("insdie3");
			GameManager.Instance.car_move = false;
			btn_dwn.GetComponent<Animator>().enabled = true;
			btn_dwn.GetComponent<tk2dButton>().enabled = true;
			col3.GetComponent<BoxCollider>().enabled = false;
			// This adds one to the shared counter. For example, if the count was 0 when this
			// waypoint is reached, it becomes 1, and a later button press branches on that value.
			GameManager.Instance.cartriger3++;
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="cartrig4") {
			Debug.Log ("insdie4");
			GameManager.Instance.car_move = false;
			btn_rte.GetComponent<Animator>().enabled = true;
			btn_rte.GetComponent<tk2dButton>().enabled = true;
			// Disabling this waypoint's BoxCollider keeps it from stopping the car again if the
			// car passes back through.
			col4.GetComponent<BoxCollider>().enabled = false;
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="cartrig5") {
			Debug.Log ("inside5");
			GameManager.Instance.car_move = false;
			// Sets a shared flag on GameManager; only this assignment is visible here.
			GameManager.Instance.cartriger2 = true;
			btn_dwn.GetComponent<Animator>().enabled = true;
			btn_dwn.GetComponent<tk2dButton>().enabled = true;
			GameManager.Instance.cartriger3++;
			col5.GetComponent<BoxCollider>().enabled = false;
			
			Debug.Log ("inside5" + GameManager.Instance.cartriger3);
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="carttrig6") {
			Debug.Log ("inside6");
			GameManager.Instance.car_move = false;
			GameManager.Instance.cartriger2 = true;
			btn_lft.GetComponent<Animator>().enabled = true;
			btn_lft.GetComponent<tk2dButton>().enabled = true;
			GameManager.Instance.cartriger3++;
			col6.GetComponent<BoxCollider>().enabled = false;
			Debug.Log ("inside6" + GameManager.Instance.cartriger3);
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="carttrig7") {
			Debug.Log ("inside5");
			GameManager.Instance.car_move = false;
			GameManager.Instance.cartriger2 = true;
			btn_dwn.GetComponent<Animator>().enabled = true;
			btn_dwn.GetComponent<tk2dButton>().enabled = true;
			GameManager.Instance.cartriger3++;
			// This waypoint disables col5's BoxCollider, the same collider the "cartrig5" branch
			// disables.
			col5.GetComponent<BoxCollider>().enabled = false;
			
			Debug.Log ("inside7" + GameManager.Instance.cartriger3);
		}
		if (col.gameObject.tag == "cartrig" && gameObject.tag =="cartrig8") {
			Debug.Log ("inside5");
			GameManager.Instance.car_move = false;
			fire.Play();
			// The end sound and fire effect run during the four-second wait, then
			// "4_parking1_scene" is loaded.
			end.Play();
			yield return new WaitForSeconds(4f);
			Application.LoadLevel("4_parking1_scene");
		}
		
	}
	// Update is called once per frame
	void Update ()
	{
		
	}
}
