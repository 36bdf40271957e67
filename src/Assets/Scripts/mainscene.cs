/*
 * Runs the title screen: Start drops in the title and springs in the play and rate buttons. The
 * play handler loads the first parking scene after a one-second delay. Other handlers set the
 * shared music flag, open or close the settings panel and exit dialog, quit, or open a store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class mainscene : MonoBehaviour {


	 public GameObject pla,titl,titl2,vbtnf,vbtno,exitlog,exi,pan,d1,d2;
	 public AudioSource clk,bg;
	 public GameObject rat_btn;
	 IEnumerator Start()
	{   
		// A zero wait still suspends the coroutine, so the intro tweens begin on a later frame.
		yield return new WaitForSeconds(0f);
		iTween.MoveTo(titl, iTween.Hash("Position", new Vector3(-2.199f, 1.58f, 0f), "time", 2, "islocal", true, "easetype", "EaseoutBounce"));
		 // After 1.2 s, partway into the 2 s title drop, the second title animation and button
		 // slides begin.
		 yield return new WaitForSeconds(1.2f);
		 titl2.GetComponent<Animator>().enabled = true;
		iTween.MoveTo(pla, iTween.Hash("Position", new Vector3(-0.0903f, -1.5806f, 0f), "time", 2f, "islocal", true, "easetype", "spring"));
        iTween.MoveTo(rat_btn, iTween.Hash("Position", new Vector3(0.7822f, -2.3031f, 0), "time", 2f,
            "islocal", true, "easetype", "spring"));


    }
	
	void play_btn()
	{   clk.Play();
		Debug.Log("play");
		pla.GetComponent<Animator>().enabled = false;
		StartCoroutine(next2parking());
	}
	IEnumerator next2parking()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("2_parking1_scene");
	}
	void von()
	{
		clk.Play();
		bg.GetComponent<AudioSource>().enabled = true;
		// The scene scripts' Start methods read this flag to play or stop their own background
		// audio.
		GameManager.Instance.musicOn = true;
		Debug.Log("1");
	}

	void voff()
	{
		clk.Play();
		GameManager.Instance.musicOn = false;
		bg.GetComponent<AudioSource>().enabled = false;
		Debug.Log("2");
	}

	public void exitaa()
	{
		exitlog.SetActive(true);
	}

	void morgm()
	{
	}

	void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cleaninggame&hl=en");
	}

	public void mdial()
	{
		d1.SetActive(false);
		d2.SetActive(true);
		iTween.ScaleTo(pan, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1, "islocal", true, "easetype", "linear"));
		clk.Play();
		// The 1 s delay on each button lets the 1 s panel scale finish first.
		iTween.MoveTo(vbtno, iTween.Hash("Position", new Vector3(0.0041f, -0.7721f, 0f), "time", 1, "islocal", true, "easetype", "linear", "delay", 1));
		iTween.MoveTo(vbtnf, iTween.Hash("Position", new Vector3(0.0153f, -1.6012f, 0f), "time", 1, "islocal", true, "easetype", "linear", "delay", 1));
		iTween.MoveTo(exi, iTween.Hash("Position", new Vector3(0f, -2.43f, 0f), "time", 1, "islocal", true, "easetype", "linear", "delay", 1));
	}

	public void mdialf()
	{
		d1.SetActive(true);
		d2.SetActive(false);
		iTween.MoveTo(vbtno, iTween.Hash("Position", new Vector3(0f, 0f, 0f), "time", 1, "islocal", true, "easetype", "linear"));
		iTween.MoveTo(vbtnf, iTween.Hash("Position", new Vector3(0f, 0f, 0f), "time", 1, "islocal", true, "easetype", "linear"));
		iTween.MoveTo(exi, iTween.Hash("Position", new Vector3(0f, 0f, 0f), "time", 1, "islocal", true, "easetype", "linear"));
		clk.Play();
		// The order is reversed here: the buttons return to local origin at once, and the panel
		// shrinks only after 1 s.
		iTween.ScaleTo(pan, iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 1, "islocal", true, "easetype", "linear", "delay", 1));
	}

	public void tick()
	{   clk.Play();
		Debug.Log("exit");
		Application.Quit();
	}

	public void cross()
	{
		clk.Play();
		exitlog.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
