/*
 * Fades two dirt sprites in stages as a cleaner touches this "dcle" trigger. Each "dcle" hit sets
 * drt1's alpha to temp, lowers temp by 0.2 and adds one to GameManager.alpcount, and the fifth hit
 * hides drt1 and enables drt2's collider. "dcle2" hits do the same with temp2 and alpcount2. The
 * seventh of those hits retires the cleaner, enables drt3 and starts bt3. washrrom.Start resets
 * these counters.
 */
using UnityEngine;
using System.Collections;

public class cleandurtw : MonoBehaviour {

    public GameObject cle, drt1, drt2, drt3;
    public GameObject bt3;
    public GameObject ind2, ind3;
    public float temp = 0.8f;
    public float temp2 = 0.8f;
    public float temp3 = 0.8f;

    // Use this for initialization
    void Start () {
		
	}
	
	IEnumerator OnTriggerEnter (Collider col) {
        yield return new WaitForSeconds(0f);

        Debug.Log("outside");
        if (col.gameObject.tag == "dcle" && this.gameObject.tag == "dcle")
        {
			ind2.SetActive(false);
        Debug.Log("working");
         // The colour is set before temp is lowered, so successive hits apply alpha 0.8, 0.6, 0.4,
         // 0.2 and so on.
         if (temp != 0) {
                    drt1.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, temp);
                    temp = temp - 0.2f;
            GameManager.Instance.alpcount = GameManager.Instance.alpcount + 1;

        }
             Debug.Log("count" + GameManager.Instance.alpcount);
           Debug.Log("temp" + temp);
            // This check runs on every "dcle" hit, so the hand-off to drt2 happens on the hit that
            // brings alpcount to exactly 5.
            if (GameManager.Instance.alpcount == 5)
            {
                Debug.Log("alpha kam hgya");
                drt1.GetComponent<BoxCollider>().enabled = false;
			ind3.SetActive(true);
            drt2.GetComponent<BoxCollider>().enabled = true;
			drt1.GetComponent<MeshRenderer>().enabled = false;

        }
        }
        if (col.gameObject.tag == "dcle2" && this.gameObject.tag == "dcle")
        {
            Debug.Log("open2");
			ind3.SetActive(false);
            if (temp2 != 0)
            {
                drt2.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, temp2);
                temp2 = temp2 - 0.2f;
                GameManager.Instance.alpcount2 = GameManager.Instance.alpcount2 + 1;

            }
            if (GameManager.Instance.alpcount2 == 7)
            {
                Debug.Log("alpha kam hgya2222");
                drt2.GetComponent<BoxCollider>().enabled = false;
                cle.GetComponent<Drag>().enabled = false;
                drt3.GetComponent<BoxCollider>().enabled = true;
                // The cleaner slides away after a two-second delay, but its collider is disabled
                // at once, so it raises no more trigger events on the way.
                iTween.MoveTo(cle, iTween.Hash("Position", new Vector3(-6f, -2.1102f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 2f));
                cle.GetComponent<BoxCollider>().enabled = false;
                bt3.GetComponent<Animator>().enabled = true;
                bt3.GetComponent<tk2dButton>().enabled = true;
				drt2.GetComponent<MeshRenderer>().enabled = false;

			}
        }
    }
    void Update () {
	
	}
}
