using UnityEngine.SceneManagement;
using UnityEngine;

public class ClothCollect : MonoBehaviour {
	
	public AudioSource bgs;
	// Use this for initialization
	void Start () {
		
			if(GameManager.Instance.musicOn  == true)
		{

			Debug.Log("v for vada"+GameManager.Instance.musicOn);
				bgs.Play();
		}
		else
		{
			bgs.Stop();
		}
		// Zeroed on entry, so a count left from an earlier scene does not carry over.
		GameManager.Instance.ObjectsCount = 0;
	}
	
	public void next2()
	{
		SceneManager.LoadScene("19_LaundaryScene");
	}
	// Update is called once per frame
	void Update () {
		
	}
}
