/*
 * Accepts packed cloths tagged pcl on a target tagged al. Each drop hides the dragged cloth, shows
 * the matching child and makes basketcloth entries draggable. It also disables this collider until
 * something switches it on again. After three drops it resets the press and place counters in
 * IronScritps and TriggerForPlaceCloth, so the ironing loop can restart, and brings in the next
 * button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class TriggerForplacekabar : MonoBehaviour
{
    public static int counter;
    public GameObject[] basketcloth;
    public GameObject next;
    public GameObject ind1;
    public GameObject ind2;
    public GameObject ind3;
    public AudioSource done;
    public ParticleSystem comp;
    public ParticleSystem comp2;
    void Start()
    {
        counter = 0;

    }
    

    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        yield return null;
        if (col.gameObject.tag == "pcl" && gameObject.tag == "al")
        {
            col.gameObject.SetActive(false);
            ind3.SetActive(false);
            gameObject.transform.GetChild(counter).gameObject.SetActive(true);
            basketcloth[counter].GetComponent<NewDragForNewScenes>().enabled = true;
            // For counter 0 and 1 the following basket cloth is unlocked too, so basketcloth needs
            // at least three entries.
            if(counter <= 1)
            {
                basketcloth[counter + 1].GetComponent<BoxCollider2D>().enabled = true;
                basketcloth[counter + 1].GetComponent<NewDragForNewScenes>().enabled = true;
            }

            comp.Play();
            done.Play();
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            ind1.SetActive(true);

            counter++;
            if (counter == 3)
            {
                Debug.Log("next");
                IronScritps.count_press_cloth = 0;
                TriggerForPlaceCloth.count_place_cloth = 0;
                counter = 0;
                iTween.MoveTo(next, iTween.Hash("Position", new Vector3(2.54f, -2.2706f, 0), "time", 2f, "islocal", true, "easetype", "spring"));

                ind1.SetActive(false);
                done.Play();
                comp.Play();
                yield return new WaitForSeconds(1f);
                comp2.Stop();
            }
        }
    }




    void Update()
    {

    }
}
