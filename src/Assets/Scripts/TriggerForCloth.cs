/*
 * Scores items dropped into two baskets: tag whi into ba, tag col into ba2. Each accepted item is
 * locked, rotated, scaled and slid down into its basket, then gets sound and a one-second particle
 * burst. Each one is counted in GameManager.Instance.ObjectsCount, and Update brings in the next
 * button once that shared counter is high enough.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerForCloth : MonoBehaviour {

	public Vector3 o1;

	public AudioSource done;
	public ParticleSystem comp;

	public GameObject next;
	// Use this for initialization
	void Start () {
		
	}

    IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        // Because this message returns IEnumerator, Unity runs it as a coroutine; this first yield
        // puts all handling off by one frame.
        yield return null;
        if (col.gameObject.tag == "whi" && this.gameObject.tag == "ba")
        {
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.ScaleTo(col.gameObject, iTween.Hash("Scale", new Vector3(0f, 0f, 0f), "time", 2, "islocal", true, "easetype", "Linear"));
            o1 = this.gameObject.transform.localPosition;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-0.9142f, -0.7707f, 0f), "time", 2, "islocal", true, "easetype", "Linear", "Delay", 0));
            // The second move waits 1 s, then carries the item from the upper point straight down
            // to y -1.690627 at the same x, in local space.
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-0.9142f,-1.690627f, 0f), "time", 2, "islocal", true, "easetype", "Linear", "Delay", 1));
            iTween.RotateTo(col.gameObject, iTween.Hash("Rotation", new Vector3(0f,0f, 90), "time", 1, "islocal", true, "easetype", "Linear", "Delay", 0));
            iTween.ScaleTo(col.gameObject, iTween.Hash("Scale", new Vector3(0.3f, 0.3f,0.3f), "time", 2, "islocal", true, "easetype", "Linear"));
            // Order 3 for the item and 4 for its child 0 keeps the child drawn over its parent.
            col.gameObject.GetComponent<tk2dSprite>().SortingOrder =3;
            col.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 4;
     
            done.Play();
            comp.Play();
            yield return new WaitForSeconds(1f);
            comp.Stop();
            // The count rises only after the 1 s particle wait, so it trails each drop by about a
            // second.
            GameManager.Instance.ObjectsCount++;
        }

        // Same sequence as above for the second basket; only the target x, 1.076022, differs.
        if (col.gameObject.tag == "col" && this.gameObject.tag == "ba2")
        {
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.ScaleTo(col.gameObject, iTween.Hash("Scale", new Vector3(0f, 0f, 0f), "time", 2, "islocal", true, "easetype", "Linear"));
            o1 = this.gameObject.transform.localPosition;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(1.076022f, -0.7707f, 0f), "time", 2, "islocal", true, "easetype", "Linear", "Delay", 0));
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(1.076022f, -1.690627f, 0f), "time", 2, "islocal", true, "easetype", "Linear", "Delay", 1));
            iTween.RotateTo(col.gameObject, iTween.Hash("Rotation", new Vector3(0f, 0f, 90), "time", 1, "islocal", true, "easetype", "Linear", "Delay", 0));
            iTween.ScaleTo(col.gameObject, iTween.Hash("Scale", new Vector3(0.3f, 0.3f, 0.3f), "time", 2, "islocal", true, "easetype", "Linear"));
            col.gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
            col.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 4;

            done.Play();
            comp.Play();
            yield return new WaitForSeconds(1f);
            comp.Stop();
            GameManager.Instance.ObjectsCount++;
        }
    }
    // Update is called once per frame
    void Update () {
		Debug.Log(GameManager.Instance.ObjectsCount);
		// This runs every frame. The 14th counted drop starts the next button's spring tween, and
		// since nothing here lowers the count, the tween is requested again each later frame.
		// ClothCollect.Start sets the counter to 0.
		if(GameManager.Instance.ObjectsCount >= 14)
		{
            iTween.MoveTo(next, iTween.Hash("Position", new Vector3(2.54f, -2.2706f, 0), "time", 2, "islocal", true, "easetype", "spring"));
        }
    }
}
