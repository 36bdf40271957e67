/*
 * Places a dragged cloth tagged cl on a target tagged pl. The dragged copy is hidden and the next
 * child of placeCloth is shown, then the iron is moved over and made clickable.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class TriggerForPlaceCloth : MonoBehaviour
{

    public GameObject placeCloth;
    public GameObject iron;
    /// <summary>
    /// Index of the next placeCloth child; TriggerForplacekabar resets it after three cloths.
    /// </summary>
    public static int count_place_cloth;
    public Vector3 o1;
    public GameObject ind1;
    public GameObject ind2;
    public GameObject ind3;
    void Start()
    {
        count_place_cloth = 0;

    }


 

    private IEnumerator OnTriggerEnter2D(Collider2D col)
    {
        yield return null;
        if (col.gameObject.tag == "cl" && gameObject.tag == "pl")
        {
            


            ind1.SetActive(false);
            col.gameObject.SetActive(false);
            placeCloth.transform.GetChild(count_place_cloth).gameObject.SetActive(true);
            count_place_cloth++;
     
            iTween.MoveTo(iron, iTween.Hash("Position", new Vector3(-0.21f, -1.65f, 0), "time", 2f, "islocal", true, "easetype",
                                                "linear"));
                                           
            // The 2.2-second wait covers the two-second tween, so the iron becomes clickable only
            // once it is in place.
            yield return new WaitForSeconds(2.2f);
            iron.GetComponent<tk2dButton>().enabled = true;

            ind2.SetActive(true);
        }

    }




    void Update()
    {

    }
}
