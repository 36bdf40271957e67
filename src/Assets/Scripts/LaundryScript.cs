/*
 * Runs the machine-opening step: Start plays or stops the audio by the shared music flag. opendor
 * shows the open door and slides the white basket in, then starts basket_ready to unlock it; next2
 * loads the hanging scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LaundryScript : MonoBehaviour {

	public GameObject ind1,basketwhite,opendo,clodo,ind2;
	public AudioSource bgs;
	// Use this for initialization
	void Start () {
		
		if(GameManager.Instance.musicOn  == true)
		{

			Debug.Log("v for vada"+GameManager.Instance.musicOn);
				bgs.Play();
		}
		else
		{
			bgs.Stop();
		}
	}

	public void opendor()
	{   iTween.MoveTo(basketwhite, iTween.Hash("Position", new Vector3(-3.368f, -2.51f, 0f), "time", 2, "islocal", true, "easetype", "linear", "delay",0));
		ind1.SetActive(false);
		clodo.GetComponent<MeshRenderer>().enabled = false;
		opendo.SetActive(true);
		StartCoroutine(basket_ready());
	}

	/// <summary>
	/// The 2.2 s wait outlasts the 2 s basket slide, so the basket's child 1 is draggable only once
	/// the basket has stopped. The closed door, whose renderer opendor already hid, is deactivated
	/// here.
	/// </summary>
	IEnumerator basket_ready()
	{yield return new WaitForSeconds(2.2f);
		basketwhite.transform.GetChild(1).GetComponent<NewDragForNewScenes>().enabled = true;
		basketwhite.transform.GetChild(1).GetComponent<BoxCollider2D>().enabled = true;
		ind2.SetActive(true);
		clodo.SetActive(false);
    }

    public void next2()
    {
        SceneManager.LoadScene("20_HangingCloth");
    }

    // Update is called once per frame
    void Update () {
	}
}
