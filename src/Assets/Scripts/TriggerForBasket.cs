/*
 * Takes a washed cloth (tag cl) dropped into this basket (tag ba): it locks the cloth, tweens and
 * shrinks it into the basket, and reopens the machine's collider. The static FirstBasketDone flag,
 * also read by TriggerForMachine, picks between swapping in basket2 and showing the finish button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerForBasket : MonoBehaviour {
	public GameObject basket2,machine,ind2,ind3,next;

	public AudioSource done;
	public ParticleSystem comp;
	/// <summary>
	/// Shared by all instances and reset to false in each Start; it becomes true once the first
	/// basket is filled and basket2 is in place.
	/// </summary>
	public static bool FirstBasketDone;
	// Use this for initialization
	void Start () {
		
		FirstBasketDone = false;
	}

    IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        yield return null;
        if (col.gameObject.tag == "cl" && this.gameObject.tag == "ba")
        {
            ind3.SetActive(false);
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-0.083f, 0.12f, 0f), "time", 2, "islocal", true, "easetype", "Linear", "Delay", 0));
            iTween.ScaleTo(col.gameObject, iTween.Hash("Scale", new Vector3(0.9f, 0.9f, 0.9f), "time", 2, "islocal", true, "easetype", "Linear"));
            machine.GetComponent<BoxCollider2D>().enabled = true;
            // This check comes before the block below, which sets the flag; with the order
            // swapped, the first basket would run both blocks.
            if(FirstBasketDone)
            {
                iTween.MoveTo(next, iTween.Hash("Position", new Vector3(2.54f, -2.2706f, 0), "time", 2, "islocal", true, "easetype", "spring"));
				done.Play();
				comp.Play();
				yield return new WaitForSeconds(1f);
				comp.Stop();
            }


            if (!FirstBasketDone)
            {
                iTween.MoveTo(basket2, iTween.Hash("Position", new Vector3(-3.368f,-2.51f,0f), "time", 2, "islocal", true, "easetype", "linear", "delay",0));
                iTween.MoveTo(this.gameObject, iTween.Hash("Position", new Vector3(-8f, -2.51f, 0f), "time", 2, "islocal", true, "easetype", "linear", "delay", 0));


                // 2.2 s outlasts the 2 s basket slides, so basket2's child 1 turns draggable only
                // after it arrives.
                yield return new WaitForSeconds(2.2f);
                basket2.transform.GetChild(1).GetComponent<NewDragForNewScenes>().enabled = true;
                basket2.transform.GetChild(1).GetComponent<BoxCollider2D>().enabled = true;
                ind2.SetActive(true);
                FirstBasketDone = true;
            }
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;

        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
