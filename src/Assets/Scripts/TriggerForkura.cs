/*
 * Collects wrappers tagged wr into a bin tagged wrb. Each wrapper is locked, animated, moved to a
 * fixed local point and parented to the bin. The seventh wrapper makes the bin slide off after a
 * second and unlocks the RoomCleaner button.
 */
using UnityEngine;
using System.Collections;

public class TriggerForkura : MonoBehaviour
{
    public static int CountWrappers;
    public GameObject RoomCleaner;
    public GameObject ind1;
    void Start()
    {
        CountWrappers = 0;

    }

    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        yield return null;
        if (col.gameObject.tag == "wr" && gameObject.tag == "wrb")
        {
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
            col.gameObject.GetComponent<Animator>().enabled = true;
            ind1.SetActive(false);
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-0.02f, -0.46f, 0), "time", 2f, "islocal", true, "easetype",
                                                    "Linear"));

            // Once parented, the wrappers move with the bin when it is sent off screen.
            col.gameObject.transform.parent = gameObject.transform;
            CountWrappers++;
            Debug.Log(CountWrappers);
            // The count is shared by every wrb instance, so seven wrappers across all of them
            // trigger this.
            if (CountWrappers == 7)
            {
                yield return new WaitForSeconds(1f);
                iTween.MoveTo(gameObject, iTween.Hash("Position", new Vector3(-9f, -3.09f, 0), "time", 2f, "islocal", true, "easetype",
                                                        "Linear"));
                CountWrappers = 0;
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                RoomCleaner.GetComponent<tk2dButton>().enabled = true;
                RoomCleaner.GetComponent<Animator>().enabled = true;
            }
        }
    }



    void Update()
    {
    }
}
