/*
 * Handles dropping clothes onto slots. When a cloth tagged cl1 enters a slot tagged cls1, both are
 * locked, the cloth glides to the slot and scales to 1, and the static countCloth, shared by all
 * slots, picks the next cloth from Clothsss to slide in. After 1.5 seconds that cloth and its slot
 * in shcloths become usable and this slot is turned off. The eighth drop brings in the next button
 * instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TriggerForCoth : MonoBehaviour
{

    public GameObject[] Clothsss;
    public GameObject[] shcloths;
    public GameObject next;
    public static int countCloth;
    public Vector3 o1;
    public GameObject partposit;
    public GameObject tar2;
    public AudioSource done;
    public ParticleSystem comp;
    public ParticleSystem comp2;
	void Start ()
    {
      
	}



    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        yield return null;
        if (col.gameObject.tag == "cl1" && gameObject.tag == "cls1")
        {

            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<Animator>().enabled = false;

            yield return new WaitForSeconds(0.2f);

            
            o1 = gameObject.transform.localPosition;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", o1, "time", 1f, "islocal", true, "easetype", "Linear"));
            iTween.ScaleTo(col.gameObject, iTween.Hash("Scale", new Vector3(1,1,1), "time", 1f, "islocal", true, "easetype", "Linear"));

           
            countCloth++;
            Debug.Log(countCloth);
            // The first drop raises countCloth to 1 and sends Clothsss[1] to the lower row at y
            // -2.52; drops that give 4 to 7 use the upper row at y -1.43.
            if (countCloth <= 3)
            {
                iTween.MoveTo(Clothsss[countCloth], iTween.Hash("Position", new Vector3(4.12f, -2.52f, 0), "time", 1f, "islocal", true, "easetype", "Linear"));

            }
            // The comp particles are moved to the slot just filled before they play.
            partposit.transform.localPosition = o1;
            done.Play();
            comp.Play();
            if (countCloth > 3 && countCloth <= 7)
            {
                iTween.MoveTo(Clothsss[countCloth], iTween.Hash("Position",new Vector3(4.12f, -1.43f, 0), "time", 1f, "islocal", true, "easetype", "Linear"));
                // From the fourth cloth on, the particle anchor is reparented under tar2.
                partposit.transform.parent = tar2.transform;
            }
            yield return new WaitForSeconds(1.5f);
            if(countCloth <= 7)
            {
                // Both arrays need at least eight entries, since indexes up to 7 are read here.
                Clothsss[countCloth].GetComponent<BoxCollider2D>().enabled = true;
                Clothsss[countCloth].GetComponent<NewDragForNewScenes>().enabled = true;
                shcloths[countCloth].GetComponent<BoxCollider2D>().enabled = true;
                gameObject.SetActive(false);
            }

            if (countCloth == 8)
            {
                iTween.MoveTo(next, iTween.Hash("Position", new Vector3(2.54f, -2.2706f, 0),"time", 2f, "islocal", true, "easetype", "spring"));
                comp2.Play();
                done.Play();
                yield return new WaitForSeconds(1f);
                comp2.Stop();
            }
        }
        
    }



	void Update () {
		
	}
}
