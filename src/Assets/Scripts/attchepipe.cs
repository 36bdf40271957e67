/*
 * Handles a pipe piece being dropped onto this object. When a collider tagged "cpipe" enters and
 * this object is tagged "npipe", the coroutine locks the piece by disabling its Drag and
 * BoxCollider and slides it to a fixed local position. Two seconds later it swaps indicators,
 * enables the second panel button and slides tile1 in.
 */
using UnityEngine;
using System.Collections;

public class attchepipe : MonoBehaviour
{

    public GameObject ind5, ind8;
    public GameObject panel_pipe, pannel_btn2, tile1;
    // Use this for initialization
    void Start()
    {

    }

    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0f);
        Debug.Log("outside");
        if (col.gameObject.tag == "cpipe" && this.gameObject.tag == "npipe")
        {
            ind5.SetActive(false);
            Debug.Log("insde");
            col.gameObject.GetComponent<Drag>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(1.9135f, 0.04262409f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(2f);
            ind8.SetActive(true);
            pannel_btn2.GetComponent<tk2dButton>().enabled = true;
            // Setting "oncomplete" with "oncompleteTarget" to this object makes iTween call
            // boxEnable here when tile1 arrives, about one second later, which makes tile1
            // draggable and hides panel_pipe.
            iTween.MoveTo(tile1, iTween.Hash("Position", new Vector3(-3.3751f, -1.6312f, 0), "time", 1f, "islocal", true, "easetype", "linear" , "oncomplete", "boxEnable", "oncompleteTarget", this.gameObject));
            Debug.Log(tile1.name);



        }
    }
    void Update()
    {

    }
    void boxEnable() {
        Debug.Log("Hello");
        tile1.GetComponent<BoxCollider>().enabled = true;
        tile1.GetComponent<Drag>().enabled = true;
        panel_pipe.SetActive(false);
    }
}
