/*
 * Collects wrappers into the bin. When a "dbin" object enters this "dbin" trigger, the coroutine
 * counts it in GameManager.wrapcount, locks it, snaps it to a fixed spot, plays the bin sound and
 * runs its Animator for 1.2 s. It then parents the wrapper to bin and moves it inside. On the
 * fourth wrapper, bin slides away and the cleaner button is enabled with its animation.
 */
using UnityEngine;
using System.Collections;

public class wrapbinw : MonoBehaviour
{

    public GameObject wr1, wr2, wr3, wr4, wr5, wr6, bin;
    public GameObject clea_btn;
    public AudioSource binss;
    // Use this for initialization
    void Start()
    {

    }
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0f);
        Debug.Log("outside");
        if (col.gameObject.tag == "dbin" && this.gameObject.tag == "dbin")
        {
            Debug.Log("working");
            GameManager.Instance.wrapcount = GameManager.Instance.wrapcount + 1;
            col.gameObject.GetComponent<Drag>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            // A tween time of 0 makes this move finish at once.
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-3.856f, -1.3833f, 0), "time", 0f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1f);
            binss.Play();
            col.gameObject.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1.2f);
            col.gameObject.GetComponent<Animator>().enabled = false;
			// Reparenting first makes the next local position relative to bin, so the wrapper
			// travels with bin when bin slides off.
			col.gameObject.transform.parent = bin.transform;
       

iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-0.0785f, -0.4523f, 0), "time", 1f, "islocal", true, "easetype", "linear", "delay",1f));
   
        }
		// This check runs after the waits above, so on the fourth wrapper it acts about 2.7 s
		// after entry (1 + 1.2 + 0.5).
		if(col.gameObject.tag=="dbin" && GameManager.Instance.wrapcount==4)
		{
         Debug.Log("counter");
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(bin, iTween.Hash("Position", new Vector3(-6f, -2.1102f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 2f));
			clea_btn.GetComponent<tk2dButton>().enabled = true;
			clea_btn.GetComponent<Animator>().enabled = true;

		}
    }


    // Update is called once per frame
    void Update()
    {

    }
}
