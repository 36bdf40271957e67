/*
 * Fades a dirt sprite each time a "dcle3" object touches this "dswea" trigger. Alpha starts at
 * temp3 (0.8) and drops by 0.1 per contact, while the shared alpcount3 counter rises. When the
 * count reaches eight, the sweeper is locked and moved off screen, the three buttons and the
 * button panel come back, and ind7 is shown.
 */
using UnityEngine;
using System.Collections;

public class swaeps : MonoBehaviour {
	public GameObject drt3;
	public GameObject ind4;
	public GameObject ind5;
	public GameObject swaep;
	public GameObject ind7;
	
	public GameObject fra;
	
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn_panel;
	public float temp3=.8f;
	// Use this for initialization
	void Start () {
	
	}

	IEnumerator OnTriggerEnter( Collider col )
	{
		yield return new WaitForSeconds(0);
		
		Debug.Log("outside");
		
		
		
		if(col.gameObject.tag=="dcle3" && gameObject.tag=="dswea")
		{
			Debug.Log("open3");
			ind4.SetActive(false);
			if(temp3!=0)
			{
				// The colour is set before the decrement, so contacts draw alpha 0.8, 0.7 and so
				// on down to about 0.1. That is eight contacts, and alpcount3, which starts from
				// zero, reaches 8 on the one that draws 0.1.
				drt3.GetComponent <tk2dSprite>().color= new Color (1f,1f,1f,temp3);
				
				temp3-=0.1f;
				GameManager.Instance.alpcount3=GameManager.Instance.alpcount3+1;
			}

			if(GameManager.Instance.alpcount3==8)
			{
				Debug.Log("alpha kam hgya333");
				swaep.GetComponent<Drag>().enabled=false;
				iTween.MoveTo(swaep, iTween.Hash("Position", new Vector3(-6f,-2.1102f,0), "time", 2f, "islocal",true,"easetype","linear","delay",2f));
				Debug.Log("next");
				iTween.MoveTo(btn1, iTween.Hash("Position", new Vector3(6.0803f,0.4931f,0), "time", 2f, "islocal",true,"easetype","linear","delay",1f));
				iTween.MoveTo(btn2, iTween.Hash("Position", new Vector3(6.033f,-0.625f,0), "time", 2f, "islocal",true,"easetype","linear","delay",1f));
				iTween.MoveTo(btn3, iTween.Hash("Position", new Vector3(6.033f,-1.66f,0), "time", 2f, "islocal",true,"easetype","linear","delay",1f));
				btn_panel.GetComponent<tk2dButton>().enabled=true;
				ind7.SetActive(true);
			}

		}
		
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
