/*
 * Runs the room-selection intro. Start shows and reinitialises an AdMob interstitial through
 * AdsHandler and applies the music setting. It enables the collider of the door child indexed by
 * storeroomno, pans bg by room group, slides the key in and then activates one of three
 * indicators. next2 plays end effects and loads 6_room_scene four seconds later.
 */
using UnityEngine;
using System.Collections;

public class room_alot : MonoBehaviour {

    public GameObject bg, door, key;
    public GameObject in1, in2, in3;
    public AudioSource end;
    public ParticleSystem fire;
    public AudioSource bgs;
	// Use this for initialization
	IEnumerator Start () {
        AdsHandler.Instance.ShowAdmobInterstitial();
        AdsHandler.Instance.InitializeAdmobInterstitial();

        if (GameManager.Instance.musicOn == true)
        {
            Debug.Log("v for vada" + GameManager.Instance.musicOn);
            bgs.Play();
        }
        else
        {
            bgs.Stop();
        }
        // Only the door child at index storeroomno becomes hit-testable, e.g. storeroomno 4
        // enables the fifth child's BoxCollider.
        door.transform.GetChild(GameManager.Instance.storeroomno).gameObject.GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(0f);
        // Pan groups: rooms 0–2 leave bg in place, 3–5 move it to x 10.24, 6–8 to 19.06, and 9 to
        // 22.56, each over 3 s.
        if (GameManager.Instance.storeroomno == 3 || GameManager.Instance.storeroomno == 4 || GameManager.Instance.storeroomno == 5) {
            iTween.MoveTo(bg, iTween.Hash("Position", new Vector3(10.24f, 0, -10), "time", 3, "islocal", true, "easetype", "linear"));

        }
        if (GameManager.Instance.storeroomno == 6 || GameManager.Instance.storeroomno == 7 || GameManager.Instance.storeroomno == 8)
        {
            iTween.MoveTo(bg, iTween.Hash("Position", new Vector3(19.06f, 0, -10), "time", 3, "islocal", true, "easetype", "linear"));

        }
        if (GameManager.Instance.storeroomno == 9)
        {
            iTween.MoveTo(bg, iTween.Hash("Position", new Vector3(22.56f, 0, -10), "time", 3, "islocal", true, "easetype", "linear"));

        }
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(key, iTween.Hash("Position", new Vector3(-4.2037f, -2.4254f, 9.97f), "time", 3, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(0f);
        // Sets the key's local position directly to the same target its tween heads for.
        key.transform.localPosition = new Vector3(-4.2037f, -2.4254f, 9.97f);
        yield return new WaitForSeconds(2f);
        // Indicator mapping: rooms 0, 3 and 6 light in1, rooms 1, 4 and 7 light in2, and rooms 2,
        // 5, 8 and 9 light in3. Values outside 0–9 light none.
        if (GameManager.Instance.storeroomno == 0) {
            in1.SetActive(true);
        }
        if (GameManager.Instance.storeroomno == 1) {
            in2.SetActive(true);
        }
        if (GameManager.Instance.storeroomno == 2) {
            in3.SetActive(true);
        }
        if (GameManager.Instance.storeroomno == 3) {
            in1.SetActive(true);

        }
        if (GameManager.Instance.storeroomno == 4)
        {
            in2.SetActive(true);

        }
        if (GameManager.Instance.storeroomno == 5)
        {
            in3.SetActive(true);

        }
        if (GameManager.Instance.storeroomno == 6)
        {
            in1.SetActive(true);

        }
        if (GameManager.Instance.storeroomno == 7)
        {
            in2.SetActive(true);

        }
        if (GameManager.Instance.storeroomno == 8)
        {
            in3.SetActive(true);

        }
        if (GameManager.Instance.storeroomno == 9)
        {
            in3.SetActive(true);

        }

        

    }
    public void next2()
    {
        end.Play();
        fire.Play();
        StartCoroutine(next2room());
    }
    IEnumerator next2room()
    {
        yield return new WaitForSeconds(4);
        Application.LoadLevel("6_room_scene");
    }
   

    // Update is called once per frame
    void Update () {
	
	}
}
