/*
 * Starts or stops the scene's background audio from the shared music flag, then sets
 * TriggerForCoth.countCloth to zero. It slides cloth1 into place and only then lets it be dragged;
 * next2 loads the pressing scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class HangingCloth : MonoBehaviour {

	public GameObject cloth1;
	
	public AudioSource bgs;
	// Use this for initialization
	IEnumerator Start () {
		
			if(GameManager.Instance.musicOn  == true)
		{

			Debug.Log("v for vada"+GameManager.Instance.musicOn);
				bgs.Play();
		}
		else
		{
			bgs.Stop();
		}
		TriggerForCoth.countCloth = 0;

		iTween.MoveTo(cloth1, iTween.Hash("Position", new Vector3(4.12f, -2.52f, 0), "time", 1, "islocal", true, "easetype", "Linear"));
		// The 1.5 s wait outlasts the 1 s slide, so the cloth can't be dragged until it has
		// arrived.
		yield return new WaitForSeconds(1.5f);
		cloth1.GetComponent<NewDragForNewScenes>().enabled = true;
		cloth1.GetComponent<BoxCollider2D>().enabled = true;
	}
	
	public void next2()
    {
		SceneManager.LoadScene("21_PressingCloth");
    }
	// Update is called once per frame
	void Update () {
		
	}
}
