/*
 * Fades dirt spots as a cleaning tool tagged drcl is dragged over them. Each contact lowers the
 * alpha of a spot tagged dr, dr2 or dr3, using one shared static fade value per tag. A spot that
 * reaches zero or below is disabled and counted. When three spots are counted, the dustbin button
 * is unlocked and the tool is locked and sent off to the left.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class TriggerForCleanaaer : MonoBehaviour
{
    public static float temp;
    public static float temp2;
    public static float temp3;
    /// <summary>
    /// Shared by every instance, so the total counts spots finished anywhere in the scene; it
    /// returns to zero once it hits 3.
    /// </summary>
    public static int counterdirt;
    public GameObject dustbin;
	void Start ()
    {
        temp = 1;
        temp2 = 1;
        temp3 = 1;
        counterdirt = 0;
    }
	
   
     private IEnumerator OnTriggerEnter2D(Collider2D col)
    {

        // Waits one frame before handling the contact.
        yield return null;
        if (col.gameObject.tag == "drcl" && gameObject.tag == "dr")
        {
                // The alpha is applied before the decrement, so the first contact leaves it at 1
                // and the second shows 0.8.
                gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, temp);
                temp -= 0.2f;
            
                if(temp <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                temp = 1;
                gameObject.SetActive(false);
                counterdirt++;
            }
 
        }

        if (col.gameObject.tag == "drcl" && gameObject.tag == "dr2")
        {
            gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, temp2);
            temp2 -= 0.2f;
           
            if (temp2 <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                temp2 = 1;
                gameObject.SetActive(false);
                counterdirt++;
            }

        }

        if (col.gameObject.tag == "drcl" && gameObject.tag == "dr3")
        {
            gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, temp3);
            temp3 -= 0.2f;
            
            if (temp3 <= 0)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                temp3 = 1;
                gameObject.SetActive(false);
                counterdirt++;
            }

        }
        if (counterdirt == 3)
        {
            dustbin.GetComponent<tk2dButton>().enabled = true;
            dustbin.GetComponent<Animator>().enabled = true;

            col.gameObject.GetComponent<NewDragForNewScenes>().enabled = false;
                          col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(-9f, -3.09f, 0), "time", 2f, "islocal", true, "easetype",
                                               "Linear"));
           counterdirt = 0;
        }
    }
    void Update ()
    {
	}
}
