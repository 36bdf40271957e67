/*
 * Fades room stains tagged r1, r2 and r3 by 0.2 alpha per contact with a tool tagged roomcl. A
 * finished stain stays active and only loses its collider, and a shared static counter tracks
 * finished stains. When three are done, GameManager.Instance.ForRoomCheck picks the ending: true
 * unlocks Pardabtn, and false brings in the next button with the completion sound and particles.
 * Either way the tool is then locked and moved off screen.
 */
using UnityEngine;
using System.Collections;

public class TriggerForClearoom : MonoBehaviour
{
    public static float temp;
    public static float temp2;
    public static float temp3;
    public static int counterdirt;
    public GameObject next;
    public GameObject Pardabtn;
    public AudioSource done;
    public ParticleSystem comp;
    void Start()
    {
        temp = 1;
        temp2 = 1;
        temp3 = 1;
        counterdirt = 0;
    }

    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {

        yield return null;
        if (col.gameObject.tag == "roomcl" && gameObject.tag == "r1")
        {
            gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, temp);
            temp -= 0.2f;
            
            if (temp <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                // Resetting to 1 lets a later stain with the same tag start fading from full
                // opacity.
                temp = 1;
                counterdirt++;
            }

        }

        if (col.gameObject.tag == "roomcl" && gameObject.tag == "r2")
        {
            gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, temp2);
            temp2 -= 0.2f;

            if (temp2 <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                temp2 = 1;
                counterdirt++;
            }

        }

        if (col.gameObject.tag == "roomcl" && gameObject.tag == "r3")
        {
            gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, temp3);
            temp3 -= 0.2f;
           
            if (temp3 <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                temp3 = 1;
                counterdirt++;
            }

        }
        // This check runs on every contact, so the stain that brings the count to 3 runs this
        // ending, using the tool it touched.
        if (counterdirt == 3)
        {

            if (GameManager.Instance.ForRoomCheck)
            {
                Pardabtn.GetComponent<tk2dButton>().enabled = true;
                Pardabtn.GetComponent<Animator>().enabled = true;
                counterdirt = 0;
            }

            if (GameManager.Instance.ForRoomCheck == false)
            {
                iTween.MoveTo(next, iTween.Hash("Position", new Vector3(2.54f, -2.2706f, 0), "time", 2f, "islocal", true, "easetype", "spring"));
                done.Play();
                comp.Play();
                counterdirt = 0;
                // In this branch the wait comes before the tool is disabled below, so the tool
                // stays draggable for one more second.
                yield return new WaitForSeconds(1f);
                comp.Stop();
            }
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
           
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-9f, -3.09f, 0), "time", 2f, "islocal", true, "easetype",
                                               "Linear"));
          
        }
    }
    void Update()
    {
    }
}
