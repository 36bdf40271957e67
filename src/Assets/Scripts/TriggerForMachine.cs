/*
 * Runs one wash cycle when a cloth tagged cl lands on the machine (tag ma). The cloth is locked,
 * moved onto the machine and halved in scale. Machine children are swapped while its Animator and
 * sound run for 3 s, then the cloth is released and the right basket's collider opened.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerForMachine : MonoBehaviour {

	public GameObject ind2,basket,ind3,basket2;
	
	public AudioSource machi_Sou;
	// Use this for initialization
	void Start () {
		
	}

	IEnumerator OnTriggerEnter2D(Collider2D col)
	{
		yield return null;
		if(col.gameObject.tag=="cl" && this.gameObject.tag=="ma")
		{
			ind2.SetActive(false);
			col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
			col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(3.42f, 1.33f, 0f), "time", 2, "islocal", true, "easetype", "Linear", "Delay", 0));
			iTween.ScaleTo(col.gameObject, iTween.Hash("Scale", new Vector3(0.5f, 0.5f,0.5f), "time", 2, "islocal", true, "easetype", "Linear"));
			// Timeline after the drop: 2.3 s for the 2 s move, 0.5 s pause, 3 s of animation,
			// about 5.8 s in all.
			yield return new WaitForSeconds(2.3f);
			this.gameObject.transform.GetChild(4).gameObject.SetActive(true);
			this.gameObject.transform.GetChild(2).gameObject.SetActive(false);
			yield return new WaitForSeconds(0.5f);
			machi_Sou.Play();
			this.gameObject.GetComponent<Animator>().enabled = true;
			
			yield return new WaitForSeconds(3f);
			machi_Sou.Stop();
			this.gameObject.GetComponent<Animator>().enabled = false;
			
			this.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			this.gameObject.transform.GetChild(2).gameObject.SetActive(true);
			col.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			col.gameObject.transform.GetChild(5).gameObject.SetActive(false);
			col.gameObject.transform.GetChild(6).gameObject.SetActive(false); 
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = true;
			col.gameObject.GetComponent<BoxCollider2D>().enabled = true;
			// Turning off its own collider stops a second drop from restarting the cycle;
			// TriggerForBasket turns it back on once a cloth is in a basket.
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			ind3.SetActive(true);
			// Until the first basket is filled, that basket takes the cloth; after that, basket2
			// does.
			if(!TriggerForBasket.FirstBasketDone)
			{  
              basket.GetComponent<BoxCollider2D>().enabled = true;
			}
            if (TriggerForBasket.FirstBasketDone)
            {
                basket2.GetComponent<BoxCollider2D>().enabled = true;
            }

        }
		
	}
	// Update is called once per frame
	void Update () {
		
	}
}
