/*
 * Reacts when this object, tagged "key", enters a trigger tagged "odoor1". It hides the three
 * indicators, plays the door-open sound, hides the entered object, shows the open-door child
 * indexed by storeroomno and retires the key. Two seconds later it hides that child again, plays
 * the closing sound, reactivates the entered object and springs the next button in.
 */
using UnityEngine;
using System.Collections;

public class roomtrigscript : MonoBehaviour
{
    public GameObject open_door, keyss;
    public GameObject in1, in2, in3;
    public AudioSource doro, dorc, end;
    public ParticleSystem fire;
    public GameObject next;
    // Use this for initialization
    void Start()
    {

    }
    IEnumerator OnTriggerEnter(Collider col)
    {
        yield return new WaitForSeconds(0f);
        Debug.Log("outside");
        if (col.gameObject.tag == "odoor1" && this.gameObject.tag == "key")
        {
            in1.SetActive(false);
            in2.SetActive(false);
            in3.SetActive(false);

            Debug.Log("inside");
            doro.Play();
            // The entered door object stays inactive during the two-second open phase and is
            // reactivated after the close sound.
            col.gameObject.SetActive(false);
                open_door.transform.GetChild(GameManager.Instance.storeroomno).gameObject.GetComponent<MeshRenderer>().enabled = true;
                keyss.GetComponent<Drag>().enabled = false;
                keyss.GetComponent<BoxCollider>().enabled = false;
                keyss.GetComponent<MeshRenderer>().enabled = false;
                yield return new WaitForSeconds(2f);
                open_door.transform.GetChild(GameManager.Instance.storeroomno).gameObject.GetComponent<MeshRenderer>().enabled = false;

                dorc.Play();
                col.gameObject.SetActive(true);

            
            iTween.MoveTo(next, iTween.Hash("Position", new Vector3(3.77f, -2.2706f, 10), "time", 2f, "islocal", true, "easetype", "spring", "delay", 1f));
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
