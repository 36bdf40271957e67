/*
 * Sets up the washroom scene and sequences its three tools. Start applies the music setting,
 * zeroes the GameManager counters used by wrapbinw, cleandurtw and sweapw, slides bt1–bt3 in and
 * enables the bin button a second later. Each tool handler disables its button, slides its tool
 * into place and starts a coroutine that enables the tool's BoxCollider three seconds later, so
 * the trigger scripts can react. next2 plays end effects and loads 15_shower_scene after four
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class washrrom : MonoBehaviour {

	public GameObject bt1,bt2,bt3;
	public GameObject bin,cleana,sweap;
    public GameObject binbtn, cleabtn,sweapbtn;
    public GameObject ind1, ind2, ind3, ind4;
    public ParticleSystem fire;
    public AudioSource end;
	public AudioSource bgs;
	// Use this for initialization
	IEnumerator Start () {
        if (GameManager.Instance.musicOn == true)
        {
            Debug.Log("v for vada" + GameManager.Instance.musicOn);
            bgs.Play();
        }
        else
        {
            bgs.Stop();
        }


        // Zeroing here makes the thresholds checked elsewhere (wrapcount 4, alpcount 5, alpcount2
        // 7, alpcount3 8/16/24) count from the start of this scene.
        GameManager.Instance.wrapcount = 0;
		GameManager.Instance.alpcount = 0;
		GameManager.Instance.alpcount3 = 0;
		GameManager.Instance.alpcount2 = 0;
		  
		  yield return new WaitForSeconds(0f);
		    // The buttons start moving after a 1 s delay and take 2 s. binbtn is enabled after the
		    // 1 s wait below, while the buttons are still sliding.
		    iTween.MoveTo(bt1, iTween.Hash ("Position", new Vector3 (4.0803f, 0.4931f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
			iTween.MoveTo(bt2, iTween.Hash ("Position", new Vector3 (4.033f, -0.625f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
			iTween.MoveTo(bt3, iTween.Hash ("Position", new Vector3 (4.033f, -1.66f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
        			yield return new WaitForSeconds(1f);
        	binbtn.GetComponent<tk2dButton>().enabled = true;
        	binbtn.GetComponent<Animator>().enabled = true;



    }
public void bin_btn()
{
    binbtn.GetComponent<Animator>().enabled = false;
    binbtn.GetComponent<tk2dButton>().enabled = false;
    iTween.MoveTo(bin, iTween.Hash("Position", new Vector3(-4.0115f, -2.3938f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
    ind1.SetActive(false);
    StartCoroutine(bin_ready());
}
IEnumerator bin_ready()
{
    // Three seconds covers the tween's 1 s delay plus 2 s move, so the bin only accepts triggers
    // once it is in place.
    yield return new WaitForSeconds(3f);
    bin.GetComponent<BoxCollider>().enabled = true;

}
	public void clea_btn()
	{
		bt2.GetComponent<Animator>().enabled = false;
		bt2.GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(cleana, iTween.Hash("Position", new Vector3(0.352f, 0.0201f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));
		StartCoroutine(cleaner_ready());

	}
    IEnumerator cleaner_ready()
    {
        yield return new WaitForSeconds(3f);
        ind2.SetActive(true);

		// Snapping to the tween's end point puts the cleaner exactly at its target before its
		// collider turns on.
		cleana.transform.localPosition = new Vector3 (0.352f, 0.0201f, 0);

		cleana.GetComponent<BoxCollider>().enabled = true;

	}

	public void swaep_btn()
	{
		sweapbtn.GetComponent<Animator>().enabled = false;
        ind4.SetActive(true);

        sweapbtn.GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(sweap, iTween.Hash("Position", new Vector3(0.352f, 0.0201f, 0), "time", 2f, "islocal", true, "easetype", "linear", "delay", 1f));

		StartCoroutine(sweeper_ready());
	}
	/// <summary>
	/// Same timing as cleaner_ready. The sweeper is placed at the same spot, and its collider is
	/// enabled once the 3 s tween window has passed.
	/// </summary>
	IEnumerator sweeper_ready()
	{
		yield return new WaitForSeconds(3f);
		sweap.transform.localPosition = new Vector3(0.352f, 0.0201f, 0);

		sweap.GetComponent<BoxCollider>().enabled = true;
	}

    public void next2()
    {
        end.Play();
        fire.Play();
        StartCoroutine(next2shower());

    }
    IEnumerator next2shower()
    {
        yield return new WaitForSeconds(4);
        Application.LoadLevel("15_shower_scene");
    }




    // Update is called once per frame
    void Update () {
	
	}
}
