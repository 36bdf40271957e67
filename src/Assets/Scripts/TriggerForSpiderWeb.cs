/*
 * Shrinks spider webs tagged sp, sp2 and sp3 each time a sweeper tagged swsp touches them. One
 * shared static scale value per tag drops by 0.2 per contact, and a web at zero or below is
 * disabled and counted. The third finished web unlocks the cleaner button and sends the sweeper
 * off to (-9, -3.09).
 */
using UnityEngine;
using System.Collections;

public class TriggerForSpiderWeb : MonoBehaviour
{
    public static float temp;
    public static float temp2;
    public static float temp3;
    public GameObject cleaner;
    /// <summary>
    /// Static and shared by all webs. It is set back to zero after the unlock, so the count starts
    /// over.
    /// </summary>
    public static int Countspider;


    void Start()
    {
        temp = 1;
        temp2 = 1;
        temp3 = 1;
        Countspider = 0;
    }

    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {

        yield return null;
        if (col.gameObject.tag == "swsp" && gameObject.tag == "sp")
        {   
            // Scale is set before the decrement, so the first touch keeps full size and the second
            // shows 0.8.
            gameObject.transform.localScale = new Vector3(temp, temp, temp);
            temp -= 0.2f;
            Debug.Log(temp);
            if (temp <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                temp = 1;
                gameObject.SetActive(false);
                Countspider++;
            }

        }

        if (col.gameObject.tag == "swsp" && gameObject.tag == "sp2")
        {
            gameObject.transform.localScale = new Vector3(temp2, temp2, temp2);
            temp2 -= 0.2f;
            Debug.Log(temp2);
            if (temp2 <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                temp2 = 1;
                gameObject.SetActive(false);
                Countspider++;
            }

        }

        if (col.gameObject.tag == "swsp" && gameObject.tag == "sp3")
        {
           
            gameObject.transform.localScale = new Vector3(temp3, temp3, temp3);
            temp3 -= 0.2f;
            Debug.Log(temp3);
            if (temp3 <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                temp3 = 1;
                gameObject.SetActive(false);
                Countspider++;
            }

        }
        if (Countspider == 3)
        {
            cleaner.GetComponent<tk2dButton>().enabled = true;
            cleaner.GetComponent<Animator>().enabled = true;

            // The tool that gets disabled and moved is whichever sweeper made the finishing
            // contact.
            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-9f, -3.09f, 0), "time", 2f, "islocal", true, "easetype",
                                               "Linear"));
            Countspider = 0;
        }
    }
	
	void Update ()
    {

	}
}
