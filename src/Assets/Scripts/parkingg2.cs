/*
 * Drives a parking scene in which the car moves along its local left axis each frame while
 * GameManager.Instance.car_move is set. Start applies the music setting, starts the car, and
 * resets the shared waypoint counter cartriger3 to 0. Trigger scripts stop the car and increment
 * the counter. Each button then restarts the car, disables itself, and sets a heading. The down
 * button also branches on the counter to scroll the background by different amounts.
 */
using UnityEngine;
using System.Collections;

public class parkingg2 : MonoBehaviour
{
	public bool car_move ;
	public GameObject car;
	public GameObject btn_up;
	public GameObject btn_dwn;
	public GameObject btn_lft;
	public GameObject btn_rite;
	public GameObject bg;
	public AudioSource bgs;
	// Use this for initialization
	void Start ()
	{
		if (GameManager.Instance.musicOn) {
			Debug.Log ("v for vada" + GameManager.Instance.musicOn);
			bgs.Play ();
			
		} else {
			bgs.Stop ();
		}

		GameManager.Instance.car_move = true;
		// The handlers compare the counter with exact values, so it has to begin at 0.
		GameManager.Instance.cartriger3 = 0;
	}
	public void on_up()
	{
		Debug.Log ("stop");
		// With movement along local left, a z angle of -90 sends the car toward world +y.
		car.transform.rotation = Quaternion.Euler(0f,0f,-90f );
		btn_up.GetComponent<tk2dButton>().enabled = false;
		btn_up.GetComponent<Animator>().enabled = false;
		GameManager.Instance.car_move = true;
	}
	public void on_lft()
	{
		Debug.Log ("stop");
		GameManager.Instance.car_move = true;
		btn_lft.GetComponent<tk2dButton>().enabled = false;
		btn_lft.GetComponent<Animator>().enabled = false;
		car.transform.rotation = Quaternion.Euler(0f,0f,0f );
		if (GameManager.Instance.cartriger3 == 3) {
			// A z angle of 360 matches 0, so the car keeps heading toward world -x.
			car.transform.rotation = Quaternion.Euler(0f,0f,360f );
		}
		
	}
	public void on_dwn()
	{
		GameManager.Instance.car_move = true;
		Debug.Log ("stop");
		btn_dwn.GetComponent<tk2dButton>().enabled = false;
		btn_dwn.GetComponent<Animator>().enabled = false;
		if (GameManager.Instance.cartriger3 == 1) {
			car.transform.rotation = Quaternion.Euler (0f, 0f, 90f);
			Debug.Log ("insed555 dwn move");
			// At count 1 the background waits 3 seconds, then slides linearly for 4 seconds to
			// local y -5.96.
			iTween.MoveTo(bg,iTween.Hash("Position",new Vector3(0.03f,-5.96f,-10f),"time",4f,"islocal",true, "easetype","linear","delay",3f));

		}
		if (GameManager.Instance.cartriger3 == 2) {
			car.transform.rotation = Quaternion.Euler (0f, 0f, 90f);

			// At count 2 the background scrolls further, to local y -12.67, after a 1-second
			// delay.
			iTween.MoveTo(bg,iTween.Hash("Position",new Vector3(0.03f,-12.67f,-10f),"time",4f,"islocal",true, "easetype","linear","delay",1f));
		
			Debug.Log ("insed555 dwn move");
			
		}
		if (GameManager.Instance.cartriger3 == 0) {
			car.transform.rotation = Quaternion.Euler (0f, 0f, -90f);
			
		}
		if (GameManager.Instance.cartriger3 == 4) {
			car.transform.rotation = Quaternion.Euler (0f, 0f, 90f);
			
		}
	}
	IEnumerator riteto(){
		// The zero wait applies the 180 turn one frame after the press, and that turn sends the
		// car toward world +x.
		yield return new WaitForSeconds(0f);
		car.transform.rotation = Quaternion.Euler(0f,0f,180f );
		
		
	}

	public void on_rite()
	{
		GameManager.Instance.car_move = true;
		Debug.Log ("stop");
		btn_rite.GetComponent<tk2dButton>().enabled = false;
		btn_rite.GetComponent<Animator>().enabled = false;
		StartCoroutine (riteto ());
		
		
		
		
	}


	// Update is called once per frame
	void Update ()
	{
		if (GameManager.Instance.car_move) {
			// The car moves 0.03 units per frame, so its speed depends on frame rate.
			car.transform.Translate(Vector3.left* 0.03f);
		}
	}
}
