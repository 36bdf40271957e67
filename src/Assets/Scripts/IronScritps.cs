/*
 * Drives the ironing step. irondwn starts the iron's animation and steam, and stopiron finishes
 * the pass four seconds later: it parks the iron and unlocks the current pressed cloth under
 * presscloth. packcloth then swaps that cloth for its draggable packed child and advances
 * count_press_cloth, so the next cycle uses the following child. stopiron hands the current cloth
 * to packcloth through GameManager.Instance.pressedCloth, so packcloth depends on a completed
 * stopiron.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class IronScritps : MonoBehaviour
{

    //iron
    public GameObject iron;
    public GameObject presscloth;
    public GameObject kabar;
    /// <summary>
    /// Index of the presscloth child being ironed. It is static, so TriggerForplacekabar can reset
    /// it to zero after three cloths.
    /// </summary>
    public static int count_press_cloth;

    public ParticleSystem steam;
    public ParticleSystem comp;
    public AudioSource done;
    public GameObject ind1;
    public GameObject ind2;
    public GameObject ind3;

    public AudioSource bgs;

    void Start()
    {
        count_press_cloth = 0;
        if (GameManager.Instance.musicOn)
        {
            Debug.Log("v for vada" + GameManager.Instance.musicOn);
            bgs.Play();
        }
        else
        {
            bgs.Stop();
        }
    }

    public void ironup()
    {
        iron.GetComponent<Animator>().enabled =  false;
        // Cancels a pending stopiron. Lifting the iron before the four seconds pass leaves the
        // cloth unfinished, and a later irondwn starts the wait again.
        StopAllCoroutines();
        steam.Stop();

    }

    public void irondwn()
    {
        iron.GetComponent<Animator>().enabled = true;
        steam.Play();
        StartCoroutine(stopiron());

        ind2.SetActive(false);
    }

    private IEnumerator stopiron()
    {
        yield return new WaitForSeconds(4f);
        iron.GetComponent<Animator>().enabled = false;
        iron.GetComponent<tk2dButton>().enabled = false;

        iTween.MoveTo(iron, iTween.Hash("Position", new Vector3(3.37f, -1.65f, 0), "time", 2f, "islocal", true, "easetype",
                                                        "Linear"));
        // Only the child at count_press_cloth is made clickable, so after two packcloth calls this
        // is child 2.
        presscloth.transform.GetChild(count_press_cloth).GetComponent<tk2dButton>().enabled = true;
        GameManager.Instance.pressedCloth = presscloth.transform.GetChild(count_press_cloth).gameObject;
        steam.Stop();
        done.Play();
        comp.Play();

        ind2.SetActive(true);
    }


    public void packcloth()
    {
        GameManager.Instance.pressedCloth.GetComponent<MeshRenderer>().enabled = false;
        GameManager.Instance.pressedCloth.GetComponent<tk2dButton>().enabled = false;
        GameManager.Instance.pressedCloth.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
        GameManager.Instance.pressedCloth.transform.GetChild(0).GetComponent<NewDragForNewScenes>().enabled = true;
        GameManager.Instance.pressedCloth.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;

        count_press_cloth++;

        kabar.GetComponent<BoxCollider2D>().enabled = true;
        ind3.SetActive(true);
        ind2.SetActive(false);

    }

    public void next2()
    {
        SceneManager.LoadScene("22_CleanKitchen");
    }









    void Update()
    {

    }
}
