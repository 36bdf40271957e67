/*
 * Drives a car-parking step with four direction buttons. Start shows an interstitial, plays or
 * stops the music, slides the background and enables the up button. Each handler sets
 * GameManager.Instance.car_move, disables its button and may turn the car based on
 * GameManager.Instance.cartriger3. Update moves the car along its own up axis while car_move is
 * true.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using UnityEngine;

public class parkingg17 : MonoBehaviour
{
    public bool car_move;
    public GameObject car;
    public GameObject btn_up;
    public GameObject btn_dwn;
    public GameObject btn_lft;
    public GameObject btn_rite;
    public GameObject bg;

    public AudioSource bgs;
    // Use this for initialization
    IEnumerator Start()
    {
            // The current interstitial is shown before a new one is initialized.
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
        yield return new WaitForSeconds(0f);
        iTween.MoveTo(bg, iTween.Hash("Position", new Vector3(9.54f, -0.08f, -10), "time", 5, "islocal", true, "easetype", "linear", "delay", 2));
        btn_up.GetComponent<Animator>().enabled = true;
        btn_up.GetComponent<tk2dButton>().enabled = true;
    }

    public void on_up()
    {
        GameManager.Instance.car_move = true;
        Debug.Log("stop");
        btn_up.GetComponent<tk2dButton>().enabled = false;
        btn_up.GetComponent<Animator>().enabled = false;
    }
    public void on_lft()
    {
        GameManager.Instance.car_move = true;
        Debug.Log("stop");
        btn_lft.GetComponent<tk2dButton>().enabled = false;
        btn_lft.GetComponent<Animator>().enabled = false;
        // A z rotation of 90 points the car's local up toward -x, so Update drives it left; 360
        // below points it back toward +y.
        car.transform.rotation = Quaternion.Euler(0, 0, 90);
        iTween.MoveTo(bg, iTween.Hash("Position", new Vector3(-0.05f, -0.08f, -10), "time", 5, "islocal", true, "easetype", "linear", "delay", 2));
        if(GameManager.Instance.cartriger3==3)
        {
            car.transform.rotation = Quaternion.Euler(0, 0, 360);
        }
    }

    public void on_dwn()
    {
        GameManager.Instance.car_move = true;
        Debug.Log("stop");
        btn_dwn.GetComponent<tk2dButton>().enabled = false;
        btn_dwn.GetComponent<Animator>().enabled = false;
        if (GameManager.Instance.cartriger3==1)
        {
            car.transform.rotation = Quaternion.Euler(0, 0, 90);
            Debug.Log("insed555 dwn move");
            Debug.Log("insed555 dwn move");
        }
        if (GameManager.Instance.cartriger3 == 2)
        {
            car.transform.rotation = Quaternion.Euler(0, 0, 90);
            iTween.MoveTo(bg, iTween.Hash("Position", new Vector3(0.03f, -5.96f, -10), "time", 4, "islocal", true, "easetype", "linear", "delay", 1));
        }
        // This runs for every value, so the 90 set for values 1 and 2 is replaced by -180, the
        // same heading as 180 (toward -y). Only value 4 leaves the car at 90.
        car.transform.rotation = Quaternion.Euler(0, 0,-180);
        if (GameManager.Instance.cartriger3 == 4)
        {
            car.transform.rotation = Quaternion.Euler(0, 0, 90);
        }
    }
    IEnumerator riteto()
    {
        // car_move is already set by on_rite, so the car keeps its old heading for 1.5 s before
        // turning to 180.
        yield return new WaitForSeconds(1.5f);
        car.transform.rotation = Quaternion.Euler(0, 0, 180);
    }
    public void on_rite()
    {
        GameManager.Instance.car_move = true;
        Debug.Log("stop");
        btn_rite.GetComponent<tk2dButton>().enabled = false;
        btn_rite.GetComponent<Animator>().enabled = false;
        StartCoroutine(riteto());
    }
    // Update is called once per frame
 void Update()
    {
        if (GameManager.Instance.car_move == true)
        {
            // The step is a fixed 0.03 units per frame, so speed depends on frame rate: 1.8
            // units/s at 60 fps. Translate uses the car's own space, so the handlers' rotations
            // steer it.
            car.transform.Translate(Vector3.up * 0.03f);
        }
    }
}
