/*
 * On scene start, plays the background music only if the GameManager music flag is on. It then
 * spawns one of the first six pic2 prefabs at chac's position and slides it in. About three
 * seconds later it plays the key sound and starts give_room_key, which two seconds after that
 * reveals the room key, its indicator and its trigger. next2 plays the ending effects and loads
 * the parking scene after four seconds.
 */
using UnityEngine;
using System.Collections;

public class returnkey : MonoBehaviour {
	
	/// <summary>
	/// clone2 is static, so the spawned picture can be reached through the class without an
	/// instance reference.
	/// </summary>
	public static GameObject clone2 ;
	public static GameObject clone3 ;
	
	public Vector3 picplace2;
	public Vector3 picplace3;
	public GameObject chac;
	public GameObject chac2;
	public GameObject [] pic2 ;
	
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	
	public AudioSource congo;
	public ParticleSystem  fire;
	
	public GameObject bookkeyind;
	public GameObject key_btn;
	
	public GameObject text1;
	public GameObject text2;
	public GameObject text_panel1;
	public GameObject roomkey;
	public GameObject keytrig;
	public GameObject keyind;
	public GameObject scen10;
	public GameObject scen9;
	public GameObject text3;
	public AudioSource keysss;
	public AudioSource end;
	public ParticleSystem  fire2;
	public ParticleSystem  thnk;
	public AudioSource bgs;
	IEnumerator Start () {
		if(GameManager.Instance.musicOn)
		{
			Debug.Log("v for vada"+GameManager.Instance.musicOn);
			bgs.Play();
		}
		else
		{
			bgs.Stop();
		}
		yield return new WaitForSeconds(0);
		
		// The integer overload of Random.Range excludes its upper bound, so randnum is 0 to 5 and
		// pic2 must hold at least six entries.
		int randnum = Random.Range(0, 6);
		
		picplace2= chac.transform.position;
		clone2 =(GameObject) Instantiate(pic2[randnum],picplace2,this.gameObject.transform.rotation);
		
		clone2.SetActive(true);
		iTween.MoveTo(clone2, iTween.Hash("Position", new Vector3(0.91435f,-1.0297f,0), "time", 2f, "islocal",true,"easetype","linear"));
		yield return new WaitForSeconds(1f);
		yield return new WaitForSeconds(2f);
		
		Debug.Log("give keys");
		keysss.Play();
		StartCoroutine(give_room_key());
		btn3.GetComponent<Animator>().enabled=false;
		btn3.GetComponent<tk2dButton>().enabled=false;
	}
	//get keys to go to the parking
	IEnumerator give_room_key()
	{
		yield return new WaitForSeconds(2f);
		keyind.SetActive(true);
		roomkey.SetActive(true);
		keytrig.SetActive(true);
	}
public void next2()
	{
		end.Play();
		fire2.Play();
		StartCoroutine(next2parking());
	}
	
	IEnumerator next2parking()
	{
		yield return new WaitForSeconds(4f);
		Application.LoadLevel("17_parking1_byee");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
