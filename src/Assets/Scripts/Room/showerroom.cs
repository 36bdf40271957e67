/*
 * Drives the cleaning scene. Start sets the music from the GameManager flag, shows an
 * interstitial, zeroes the shared counters that wrapbins and swaeps count toward, slides in three
 * tool buttons and enables the bin button. Each tool method disables its own button, tweens its
 * tool into place and turns the tool's collider on three seconds later. The pipe methods swap
 * indicators to lead to the new pipe. next2 plays the finale and loads the clothes scene after
 * four seconds.
 */
using UnityEngine;
using System.Collections;

public class showerroom : MonoBehaviour
{
	public GameObject bt1;
	public GameObject bt2;
	public GameObject bt3;

	public GameObject bin;
	public GameObject cleana;
	public GameObject sweap;

	public GameObject binbtn;
	public GameObject cleabtn;
	public GameObject sweapbtn;

	public GameObject ind1;
	public GameObject ind2;
	public GameObject ind3;
	public GameObject ind4;
	public GameObject ind5;
	public GameObject ind6;
	public GameObject ind7;

	public GameObject fault_btn;
	public GameObject new_btn;

	public GameObject pipe_panel;
	public GameObject pipe;
	public GameObject fpipe;
	public GameObject npipe;
	public ParticleSystem fire;
	public AudioSource end;
	public AudioSource bgs;
	// Use this for initialization
	IEnumerator Start ()
	{
		if(GameManager.Instance.musicOn)
		{
			Debug.Log("v for vada"+GameManager.Instance.musicOn);
			bgs.Play();
		}
		else
		{
			bgs.Stop();
		}
		AdsHandler.Instance.ShowAdmobInterstitial ();
		AdsHandler.Instance.InitializeAdmobInterstitial ();
		// The zero start matters because wrapbins reacts on wrapcount == 4 and swaeps on alpcount3
		// == 8; leftover totals would make those equality checks fire early or not at all.
		GameManager.Instance.wrapcount=0;
		GameManager.Instance.alpcount=0;
		GameManager.Instance.alpcount3=0;
		GameManager.Instance.alpcount2=0;
		
		yield return new WaitForSeconds(0);
		
		// All three buttons wait one second and then move for one second, so they arrive about two
		// seconds in, while the bin button is enabled one second after this call.
		iTween.MoveTo(bt1, iTween.Hash("Position", new Vector3(4.0803f,0.4931f,0), "time", 1f, "islocal",true,"easetype","linear","delay",1f));
		iTween.MoveTo(bt2, iTween.Hash("Position", new Vector3(4.033f,-0.625f,0), "time", 1f, "islocal",true,"easetype","linear","delay",1f));
		iTween.MoveTo(bt3, iTween.Hash("Position", new Vector3(4.033f,-1.66f,0), "time", 1f, "islocal",true,"easetype","linear","delay",1f));
		yield return new WaitForSeconds(1f);
		binbtn.GetComponent<tk2dButton>().enabled=true;
		binbtn.GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(5f);
		
	}
	//bin script
	public void bin_btn()
	{
		binbtn.GetComponent<Animator>().enabled=false;
		binbtn.GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(bin, iTween.Hash("Position", new Vector3(-4.0115f,-2.3938f,0), "time", 2f, "islocal",true,"easetype","linear","delay",1f));
		ind1.SetActive(false);
		StartCoroutine(bin_ready());
		
	}
	
	IEnumerator bin_ready()
	{
		// Three seconds covers the tween's one-second delay plus its two-second move, so the bin's
		// collider turns on only once the bin is in place.
		yield return new WaitForSeconds(3f);
		bin.GetComponent<BoxCollider>().enabled=true;
	}
	//clean deurts script
	public void clea_btn()
	{
		cleabtn.GetComponent<Animator>().enabled=false;
		cleabtn.GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(cleana, iTween.Hash("Position", new Vector3(0.352f,0.0201f,0), "time", 2f, "islocal",true,"easetype","linear","delay",1f));
		StartCoroutine(cleaner_ready());
	}
	
	IEnumerator cleaner_ready()
	{
		yield return new WaitForSeconds(3f);
		ind2.SetActive(true);
		// The cleaner is set to the tween's target position before its collider is enabled, so it
		// sits exactly where it should be when dragging starts.
		cleana.transform.localPosition=new Vector3(0.352f,0.0201f,0);
		cleana.GetComponent<BoxCollider>().enabled=true;
	}
	//sweaps corner script
	public void swaep_btn()
	{
		sweapbtn.GetComponent<Animator>().enabled=false;
		ind4.SetActive(true);
		sweapbtn.GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(sweap, iTween.Hash("Position", new Vector3(0.352f,0.0201f,0), "time", 2f, "islocal",true,"easetype","linear","delay",1f));
		StartCoroutine(sweeper_ready());
	}
	
	IEnumerator sweeper_ready()
	{
		yield return new WaitForSeconds(3f);
		sweap.transform.localPosition=new Vector3(0.352f,0.0201f,0);
		sweap.GetComponent<BoxCollider>().enabled=true;
	}
	//new pipe script
	public void fault()
	{
		// The indicators guide the order: pipe_panel_on hides ind7 and shows ind6, then fault
		// hides ind6 and shows ind5 three seconds later.
		iTween.MoveTo(fault_btn, iTween.Hash("Position", new Vector3(1.7817f,-4.5952f,0), "time", 2f, "islocal",true,"easetype","linear"));
		iTween.MoveTo(new_btn, iTween.Hash("Position", new Vector3(-1.75056f,-2.2221f,0), "time", 2f, "islocal",true,"easetype","linear","delay",1f));
		StartCoroutine(faultpipe());
		ind6.SetActive(false);
	}
	
	IEnumerator faultpipe()
	{
		yield return new WaitForSeconds(3f);
		ind5.SetActive(true);
	}
	
	public void pipe_panel_on()
	{
		pipe_panel.SetActive(true);
		ind7.SetActive(false);
		ind6.SetActive(true);
		pipe.GetComponent<BoxCollider>().enabled=true;
		fpipe.GetComponent<tk2dButton>().enabled=true;
		npipe.GetComponent<BoxCollider>().enabled=true;
		
	}
	
	//next
	
	public void next2()
	{
		end.Play();
		fire.Play();
		StartCoroutine(next2clothes());
	}
	
	IEnumerator next2clothes()
	{
		// Four seconds lets the end sound and fire particles play before the scene changes.
		yield return new WaitForSeconds(4f);
		Application.LoadLevel("18_PickUpClothes");
	}
	// Update is called once per frame


	void Update ()
	{
	
	}
}
