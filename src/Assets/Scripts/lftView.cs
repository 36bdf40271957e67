/*
 * Runs the lift scene. Start applies the music setting, then, for countfloor 1 or 2, lights the
 * help-panel child indexed by storeroomno, slides the floor title in and out, shows the help panel
 * briefly and enables that floor's button with its indicator. The button handlers then chain. The
 * floor button enables its start button, and start_btn_lft scrolls the background and runs
 * dooropen, which opens the doors and brings in the next button. next2 plays effects and loads
 * 13_room_Alot_Scene after four seconds.
 */
using UnityEngine;
using System.Collections;

public class lftView : MonoBehaviour {

    public GameObject help_pannel, help_pannel2, hel_btn1, help_btn2, btn_3rd, btn_4th, help_btn_sprite;
    public GameObject title_3rd;
    public GameObject title_4th;
    public AudioSource floor_4th, floor_3rd, opendoor;
    public GameObject[] tick_3rd;
    public GameObject[] tick_4th;
    public GameObject ind3rdf, ind4thf, indstart;
    public GameObject start1_btn, start2_btn, bg, door1, door2, next;
    public AudioSource end;
    public ParticleSystem fire;
    public AudioSource bgs;
void awake() {
}	
	/// <summary>
	/// Declared as IEnumerator, so Unity runs Start as a coroutine and its waits pace the intro
	/// without blocking frames.
	/// </summary>
	IEnumerator Start () {
        if (GameManager.Instance.musicOn == true)
        {
            Debug.Log("v for vada" + GameManager.Instance.musicOn);
            bgs.Play();
        }
        else{
            bgs.Stop();
        }
            
           yield return new WaitForSeconds(0f);
		if(GameManager.Instance.countfloor == 1)
		{
			Debug.Log("work1");
			yield return new WaitForSeconds(0.0f);
			// storeroomno picks the child, e.g. storeroomno 2 shows the third child's renderer;
			// GetChild throws if the index is past the child count.
			help_pannel.transform.GetChild(GameManager.Instance.storeroomno).gameObject.GetComponent<MeshRenderer>().enabled = true;
			
			start1_btn.SetActive(true);
			start2_btn.SetActive(false);
			iTween.MoveTo(title_3rd, iTween.Hash("Position", new Vector3(-0.6444f, -0.1377f, 0), "time", 2f, "islocal", true, "easetype", "linear"));
        // The title slides in over 2 s, so this 3 s wait lets it settle for a second before the
        // floor announcement plays.
        yield return new WaitForSeconds(3f);
        floor_3rd.Play();        
        yield return new WaitForSeconds(1f);
        // The exit tween has its own 1 s delay plus 2 s travel, and the 2 s wait below shows the
        // help panel while the title is still leaving.
        iTween.MoveTo(title_3rd, iTween.Hash("Position", new Vector3(-0.6444f, 5.607f, 0), "time", 2f, "islocal", true, "easetype", "spring", "delay", 1f));
        yield return new WaitForSeconds(2f);
        help_pannel.SetActive(true);
        yield return new WaitForSeconds(3f);
        hel_btn1.SetActive(true);
			btn_3rd.SetActive(true);
			help_btn_sprite.SetActive(false);
			help_pannel.SetActive(false);
			ind3rdf.SetActive(true);
			btn_3rd.GetComponent<tk2dButton>().enabled = true;
		}
        // A countfloor other than 1 or 2 skips both branches, so only the music setting is
        // applied.
        if (GameManager.Instance.countfloor == 2 )
        {
			Debug.Log("work2");
			yield return new WaitForSeconds(0f);
			start1_btn.SetActive(false);
			start2_btn.SetActive(true);
			help_pannel2.transform.GetChild(GameManager.Instance.storeroomno).gameObject.GetComponent<MeshRenderer>().enabled = true;

			iTween.MoveTo(title_4th, iTween.Hash("Position", new Vector3(-0.6444f, -0.1377f, 0), "time", 2f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(3f);
        floor_4th.Play();
        
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(title_4th, iTween.Hash("Position", new Vector3(-0.6444f, 5.607f, 0), "time", 2f, "islocal", true, "easetype", "spring", "delay", 1f));
        yield return new WaitForSeconds(2f);
        help_pannel2.SetActive(true);
        yield return new WaitForSeconds(3f);
        help_pannel2.SetActive(false);
        help_btn2.SetActive(true);
		btn_4th.SetActive(true);
        help_btn_sprite.SetActive(false);
		ind4thf.SetActive(true);
		btn_4th.GetComponent<tk2dButton>().enabled = true;
		}

    }


    public void floor_3rd_btn() {
        help_pannel.SetActive(true);
    }
    public void floor_4th_btn() {
        help_pannel2.SetActive(true);
    }

    public void cross() {
        help_pannel.SetActive(false);
        help_pannel2.SetActive(false);
    }

	/// <summary>
	/// Moves the player from the floor step to the start step. The indicator moves to indstart,
	/// start1_btn is enabled and btn_3rd is disabled so this step cannot be repeated.
	/// </summary>
	public void btn_3rd_f()
	{
		ind3rdf.SetActive(false);
		start1_btn.GetComponent<tk2dButton>().enabled = true;
		indstart.SetActive(true);
		start1_btn.GetComponent<tk2dButton>().enabled = true;
		btn_3rd.GetComponent<tk2dButton>().enabled = false;
	}

	public void btn_4th_f()
	{
		ind4thf.SetActive(false);
		start2_btn.GetComponent<tk2dButton>().enabled = true;
		indstart.SetActive(true);
		start2_btn.GetComponent<tk2dButton>().enabled = true;
		btn_4th.GetComponent<tk2dButton>().enabled = false;
	}

    /// <summary>
    /// countfloor chooses how far bg scrolls, y -3.22 for floor 1 and -9.7 for floor 2. Disabling
    /// the start button keeps a second press from starting another dooropen.
    /// </summary>
    public void start_btn_lft() {
		if (GameManager.Instance.countfloor == 1) {
			iTween.MoveTo (bg, iTween.Hash ("Position", new Vector3 (-0.005f, -3.22f, 0), "time", 4f, "islocal", true, "easetype", "linear", "delay", 1f));
			indstart.SetActive (false);
            Debug.Log("3rd floor");
			start1_btn.GetComponent<tk2dButton>().enabled = false;
            StartCoroutine(dooropen());
		} else if (GameManager.Instance.countfloor == 2) {
			iTween.MoveTo (bg, iTween.Hash ("Position", new Vector3 (-0.005f, -9.7f, 0), "time", 4f, "islocal", true, "easetype", "linear", "delay", 1f));
			indstart.SetActive (false);
            Debug.Log("4th floor");
			start2_btn.GetComponent<tk2dButton>().enabled = false;
            StartCoroutine(dooropen());
		
        }
    }
    IEnumerator dooropen() {
        // Five seconds covers the background's 1 s delay plus 4 s scroll, so the doors start
        // moving once the lift has stopped.
        yield return new WaitForSeconds(5f);
		
        iTween.MoveTo(door1, iTween.Hash("Position", new Vector3(-6.536f, 0f, 0f), "time", 4f, "islocal", true, "easetype", "linear", "delay", 1f));
		iTween.MoveTo(door2, iTween.Hash("Position", new Vector3(4.92f, 0f, 0f), "time", 4f, "islocal", true, "easetype", "linear", "delay", 1f));
        // The door tweens carry a 1 s delay, so after this wait the open sound plays as the doors
        // begin to part.
        yield return new WaitForSeconds(1f);
		opendoor.Play();
		iTween.MoveTo(next, iTween.Hash("Position", new Vector3(2.54f, -2.2706f, 0), "time", 2f , "islocal", true, "easetype", "spring"));

	}
     
   /// <summary>
   /// Starts the end audio and fire particles, and the coroutine loads the next scene four seconds
   /// later.
   /// </summary>
   public void next2()
    {
        end.Play();
        fire.Play();
        StartCoroutine(next2lft());

    }
    IEnumerator next2lft()
    {
        yield return new WaitForSeconds(4);
        Application.LoadLevel("13_room_Alot_Scene");
    }

// Update is called once per frame
void Update () {

	}
}
