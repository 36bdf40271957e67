/*
 * Runs the kitchen scene's tool buttons. Each button handler disables its own button and pulse
 * animation, then slides a tool into place with a one-second delay and a two-second tween. A
 * matching coroutine waits three seconds, which is when that tween ends, before it makes the tool
 * usable. pardaro finishes with a tilted button, the next button and a completion effect. The next
 * methods load further scenes, and two of them set GameManager.Instance.ForRoomCheck, which
 * TriggerForClearoom reads to decide how room cleaning ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class KitchenClean : MonoBehaviour
{

    public GameObject spisweapbtn;
    public GameObject sweap;
    public GameObject cleabtn;
    public GameObject clean;
    public GameObject binbtn;
    public GameObject bin;
    public GameObject room_btn;
    public GameObject roomc;
    public GameObject ind2;
    public GameObject pardabtn;
    public GameObject next;
    public AudioSource bgss;
    public AudioSource done;
    public ParticleSystem comp;
    public GameObject objAnima;

    public GameObject wallind;
    public GameObject floorind;
    public GameObject webind;
	/// <summary>
	/// Plays or stops the background loop from the shared GameManager.musicOn setting at scene
	/// start.
	/// </summary>
	void Start ()
    {
        if (GameManager.Instance.musicOn)
        {
            Debug.Log("v for vada" + GameManager.Instance.musicOn);
            bgss.Play();
        }
        else
        {
            bgss.Stop();
        }
    }

    public void swaep_btn()
    {
        spisweapbtn.GetComponent<Animator>().enabled = false;
        spisweapbtn.GetComponent<tk2dButton>().enabled = false;

        iTween.MoveTo(sweap, iTween.Hash("Position", new Vector3(-3.98f, -2.48f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
        StartCoroutine(sweeper_ready());
        
    }


    private IEnumerator sweeper_ready()
    {
        yield return new WaitForSeconds(3f);
        sweap.GetComponent<NewDragForNewScenes>().enabled = true;
        sweap.GetComponent<BoxCollider2D>().enabled = true;
        webind.SetActive(true);
    }

    public void clea_btn()
    {
        cleabtn.GetComponent<Animator>().enabled = false;
        cleabtn.GetComponent<tk2dButton>().enabled = false;

        iTween.MoveTo(clean, iTween.Hash("Position", new Vector3(0.352f, 0.0201f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
        StartCoroutine(cleaner_ready());
        
    }
    private IEnumerator cleaner_ready()
    {
        yield return new WaitForSeconds(3f);
        clean.GetComponent<BoxCollider2D>().enabled = true;
        clean.GetComponent<NewDragForNewScenes>().enabled = true;
        wallind.SetActive(true);
    }


    public void bin_btn()
    {
        binbtn.GetComponent<Animator>().enabled = false;

        // The shared countobj grows by one here and again in roombtn.
        GameManager.Instance.countobj++;
        Debug.Log("counrobj" + GameManager.Instance.countobj);
        binbtn.GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(bin, iTween.Hash("Position", new Vector3(-3.98f, -2.48f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
        StartCoroutine(bin_ready());
        
    }
    private IEnumerator bin_ready()
    {
        yield return new WaitForSeconds(3f);
        bin.GetComponent<BoxCollider2D>().enabled = true;
        // Unlike the other ready coroutines, this one enables no drag component; it switches on
        // only the collider and objAnima's animator.
        objAnima.GetComponent<Animator>().enabled = true;
    }

    public void roombtn()
    {
        room_btn.GetComponent<Animator>().enabled = false;

        GameManager.Instance.countobj++;
        Debug.Log("counrobj" + GameManager.Instance.countobj);
        room_btn.GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(roomc, iTween.Hash("Position", new Vector3(-3.98f, -2.48f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
        StartCoroutine(roomclean());
      
    }
    private IEnumerator roomclean()
    {
        yield return new WaitForSeconds(3f);
        roomc.GetComponent<BoxCollider2D>().enabled = true;
        roomc.GetComponent<NewDragForNewScenes>().enabled = true;
        floorind.SetActive(true);
    }

    public void pardaro()
    {
        pardabtn.GetComponent<tk2dButton>().enabled = false;
        pardabtn.GetComponent<Animator>().enabled = false;
        // Tilts the button object to -13 degrees about z as visual feedback that it has been used.
        pardabtn.transform.localRotation = Quaternion.Euler(0f, 0f, -13f);
        iTween.MoveTo(next, iTween.Hash("Position", new Vector3(2.54f, -2.2706f, 0), "time", 2f, "islocal", true, "easetype", "spring"));
        done.Play();
        comp.Play();
        // forstop stops the comp burst one second later.
        StartCoroutine(forstop());
    }

    public void next2()
    {
        SceneManager.LoadScene("23_CleanKitchen2");
    }

    public void next3()
    {
        SceneManager.LoadScene("24_RoomClean");
        // The flag is set in the same frame as the load request, before the requested scene has
        // started. The room scene's TriggerForClearoom therefore sees true and ends by enabling
        // its Pardabtn.
        GameManager.Instance.ForRoomCheck = true;
    }

    public void next4()
    {
        SceneManager.LoadScene("16_return_key_scene");
        // With false, TriggerForClearoom ends the room task by bringing in its next button
        // instead.
        GameManager.Instance.ForRoomCheck = false;
    }

    private IEnumerator forstop()
    {
        yield return new WaitForSeconds(1f);
        comp.Stop();


    }
    void Update ()
    {
	
	}
}
