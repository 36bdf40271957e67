/*
 * Fades drt3 as a sweeper tagged "dcle3" enters this "dswea" trigger. Each hit sets the sprite's
 * alpha to temp3, lowers temp3 by 0.1 and adds one to GameManager.alpcount3.
 */
using UnityEngine;
using System.Collections;

public class sweapw : MonoBehaviour
{

    public GameObject drt3;
    public GameObject ind4, ind5;
    public float temp3 = 0.8f;
    public GameObject swaep, fra;
    public GameObject bt1, bt2, bt3, next;
    // Use this for initialization
    void Start()
    {

    }

    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0f);

        Debug.Log("outside");
        if (col.gameObject.tag == "dcle3" && this.gameObject.tag == "dswea")
        {
            Debug.Log("open3");
			ind4.SetActive(false);
        	// Alpha steps are 0.1 here, giving 0.8, 0.7, 0.6 and so on, so finer than the 0.2
        	// steps in cleandurtw.
        	if (temp3 != 0)
            {
                drt3.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, temp3);
                temp3 = temp3 - 0.1f;
                GameManager.Instance.alpcount3 = GameManager.Instance.alpcount3 + 1;

            }
            // Completion fires at each of the counts 8, 16 and 24, adding one to countobj each
            // time. It disables the sweeper's Drag, slides bt1–bt3 and the sweeper off, hides drt3
            // and springs the next button in.
            if (GameManager.Instance.alpcount3 == 8 || GameManager.Instance.alpcount3 == 16 || GameManager.Instance.alpcount3 == 24)
            {
                Debug.Log("alpha kam hgya333");

                GameManager.Instance.countobj++;
                swaep.GetComponent<Drag>().enabled = false;
                iTween.MoveTo(bt1, iTween.Hash("Position", new Vector3(6, 0.4931f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
                iTween.MoveTo(bt2, iTween.Hash("Position", new Vector3(6, -0.625f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
                iTween.MoveTo(bt3, iTween.Hash("Position", new Vector3(6, -1.66f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
                iTween.MoveTo(swaep, iTween.Hash("Position", new Vector3(-6f, -2.1102f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 2f));
				drt3.GetComponent<MeshRenderer>().enabled = false;
				iTween.MoveTo(swaep, iTween.Hash("Position", new Vector3(-6f, -2.1102f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 2f));
                iTween.MoveTo(next, iTween.Hash("Position", new Vector3(3.77f, -2.2706f, 0), "time", 2f, "islocal", true, "easetype", "spring"));
                Debug.Log("next");
            }
        }
    }
    void Update()
    {

    }
}
