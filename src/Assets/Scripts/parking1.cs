/*
 * Drives the car for the first parking scene. Start applies the music setting, handles the AdMob
 * interstitial, and sets the shared car_move flag. While that flag holds, Update moves the car,
 * and the button handlers turn it and restart it.
 */
using UnityEngine;

public class parking1 : MonoBehaviour
{
	public bool car_move ;
	public AudioSource bgs;
	public GameObject car;
	public GameObject btn_up;
	public GameObject btn_dwn;
	public GameObject btn_lft;
	public GameObject btn_rite;
	// Use this for initialization
	void Start ()
	{
		if (GameManager.Instance.musicOn) {
			Debug.Log ("v for vada" + GameManager.Instance.musicOn);
			bgs.Play ();
		
		} else {
			bgs.Stop ();
		}
		AdsHandler.Instance.ShowAdmobInterstitial();
		AdsHandler.Instance.InitializeAdmobInterstitial();

		GameManager.Instance.car_move = true;
	}
	public void on_lft()
	{
		Debug.Log ("stop");
		// The car moves along its local right axis, so a z-rotation of -180 sends it toward world
		// -x, that is, left on screen.
		car.transform.rotation = Quaternion.Euler(0f,0f,-180f );
		btn_lft.GetComponent<tk2dButton>().enabled = false;
		btn_lft.GetComponent<Animator>().enabled = false;
		GameManager.Instance.car_move = true;

	}
	public void on_down()
	{
		Debug.Log ("stop");
		
		btn_dwn.GetComponent<tk2dButton>().enabled = false;
		btn_dwn.GetComponent<Animator>().enabled = false;
		
		
		// With z at -90, local right points toward world -y, so the car moves down.
		car.transform.rotation = Quaternion.Euler(0f,0f,-90f);
		GameManager.Instance.car_move = true;
		
	}

	// Update is called once per frame
	void Update ()
	{
		if (GameManager.Instance.car_move) {
			// The car moves 0.03 units per frame, so its speed follows the frame rate. At 60
			// frames per second it covers 1.8 units per second.
			car.transform.Translate(Vector3.right* 0.03f);
		}
	
	}
}
