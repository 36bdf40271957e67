/*
 * Matches dragged objects to slots: slot tags sh, sh2, sh3 and sh4 each take only ob1, ob2, ob3 or
 * ob4. All four branches are the same: the object is locked, its Animator started, and it bounces
 * toward the slot. After one second it is hidden and the slot's child 0 is shown. Sound and
 * particles then play at the slot, and GameManager.Instance.ObjectsCount goes up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerForObjects : MonoBehaviour {

	/// <summary>
	/// Overwritten with this slot's local position on each accepted drop; used as the tween target
	/// and the particle position.
	/// </summary>
	public Vector3 o1;

	public AudioSource done;
	public ParticleSystem comp;

	public GameObject ForParticles;
	// Use this for initialization
	void Start () {
		
	}

    IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        // Waits one frame before checking tags, as Unity runs this IEnumerator trigger message as
        // a coroutine.
        yield return null;
        // Any object whose tag doesn't match this slot falls through every branch, so it is
        // neither moved nor counted.
        if (this.gameObject.tag == "sh" && col.gameObject.tag == "ob1")
        {
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<Animator>().enabled = true;
            o1 = this.gameObject.transform.localPosition;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", o1, "time", 2, "islocal", true, "easetype", "EaseoutBounce"));
            yield return new WaitForSeconds(1f);
            // The bounce lasts 2 s but the object is hidden after 1 s, so it vanishes partway and
            // the slot's child 0 appears instead.
            col.gameObject.SetActive(false);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            // The particle holder takes the slot's local position, so the burst lands on the slot
            // when both share a parent space.
            ForParticles.transform.localPosition = o1;
            done.Play();
            comp.Play();
            GameManager.Instance.ObjectsCount++;
        }
        else if (this.gameObject.tag == "sh2" && col.gameObject.tag == "ob2")
        {
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<Animator>().enabled = true;
            o1 = this.gameObject.transform.localPosition;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", o1, "time", 2, "islocal", true, "easetype", "EaseoutBounce"));
            yield return new WaitForSeconds(1f);
            col.gameObject.SetActive(false);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            ForParticles.transform.localPosition = o1;
            done.Play();
            comp.Play();
            GameManager.Instance.ObjectsCount++;
        }
        else if (this.gameObject.tag == "sh3" && col.gameObject.tag == "ob3")
        {
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<Animator>().enabled = true;
            o1 = this.gameObject.transform.localPosition;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", o1, "time", 2, "islocal", true, "easetype", "EaseoutBounce"));
            yield return new WaitForSeconds(1f);
            col.gameObject.SetActive(false);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            ForParticles.transform.localPosition = o1;
            done.Play();
            comp.Play();
            GameManager.Instance.ObjectsCount++;
        }
        else if (this.gameObject.tag == "sh4" && col.gameObject.tag == "ob4")
        {
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<Animator>().enabled = true;
            o1 = this.gameObject.transform.localPosition;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", o1, "time", 2, "islocal", true, "easetype", "EaseoutBounce"));
            yield return new WaitForSeconds(1f);
            col.gameObject.SetActive(false);
            this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            ForParticles.transform.localPosition = o1;
            done.Play();
            comp.Play();
            // Same counter that TriggerForCloth compares against 14.
            GameManager.Instance.ObjectsCount++;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
