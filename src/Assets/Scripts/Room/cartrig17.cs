/*
 * Reacts when an object tagged "cartrig" enters this trigger, and this object's own tag picks the
 * response: "cartrig1" sets car_move to false and turns on the left button, while "cartrig2" sets
 * car_move back to true, turns that button off, plays the ending effects and loads the main scene
 * five seconds later.
 */
using UnityEngine;
using System.Collections;

public class cartrig17 : MonoBehaviour {

	public GameObject btn_up;
	public GameObject btn_dwn;
	public GameObject btn_rte;
	public GameObject btn_lft;

	public GameObject col1;
	public GameObject col2;
	public GameObject col3;
	public GameObject col4;
	public GameObject col5;
	public GameObject col6;
	public ParticleSystem fire;
	public AudioSource end;
	// Use this for initialization
	void Start () {
	
	}

	IEnumerator OnTriggerEnter( Collider col )
	{
		yield return new WaitForSeconds(0);
		
		Debug.Log("outside");
		
		if(col.gameObject.tag=="cartrig" && gameObject.tag=="cartrig1")
		{
			Debug.Log("insdie1");
			btn_lft.GetComponent<Animator>().enabled=true;
			btn_lft.GetComponent<tk2dButton>().enabled=true;
			col1.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.car_move=false;
		}
		if(col.gameObject.tag=="cartrig" && gameObject.tag=="cartrig2")
		{
			Debug.Log("insdie2");
			col2.GetComponent<BoxCollider>().enabled=false;
			GameManager.Instance.car_move=true;
			btn_lft.GetComponent<tk2dButton>().enabled=false;
			btn_lft.GetComponent<Animator>().enabled=false;
			fire.Play();
			end.Play();
			// The five-second wait gives the fire particles and end sound time to play before the
			// scene load.
			yield return new WaitForSeconds(5f);
			Application.LoadLevel("1_Main_scene");

		}
		
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
