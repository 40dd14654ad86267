/*
 * Runs the scripted interactions of a shopping scene, each started by a public method that only
 * launches its coroutine. Every sequence first clears the run and walk animator bools, calls
 * GUIOff and ImageFade on the GameManager and waits one second. It then turns the player, plays a
 * timed animator bool and shows or hides scene objects. Each sequence passes its own index to
 * GameManager.lvl2interview, and most end by calling GUION.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lvl3race : MonoBehaviour
{
    public GameObject gamemanager, player;
    public Animator amin;
    public GameObject carttpick;
    /// <summary>
    /// Indexes 0, 1 and 2 are used below, so the array needs at least three entries or the matching
    /// sequence throws when it reaches that line.
    /// </summary>
    public GameObject[] objs;
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {


    }
    public void pickupcart()
    {
        // Nothing guards against a second call, so pressing twice runs two copies of the sequence
        // that overlap and set the same animator bools.
        StartCoroutine(cart());
    }
    public IEnumerator cart()
    {
        amin.SetBool("run", false);
        amin.SetBool("walk", false);
        gamemanager.GetComponent<GameManager>().GUIOff();
        gamemanager.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        gamemanager.GetComponent<GameManager>().lvl2interview(3);
        player.transform.rotation = Quaternion.Euler(0, 180, 0);
        amin.SetBool("pick", true);
        carttpick.SetActive(true);
        yield return new WaitForSeconds(1f);
        // pick stays true for exactly the one-second wait above, with carttpick already shown.
        amin.SetBool("pick", false);
            gamemanager.GetComponent<GameManager>().GUION();

    }
    public void pickupcart5()
    {
        StartCoroutine(cart5());
    }
    /// <summary>
    /// Unlike cart, this sequence ends without GUION, so the GUI stays as GUIOff left it; objs[0]
    /// appears only after the one-second awake animation.
    /// </summary>
    public IEnumerator cart5()
    {
        amin.SetBool("run", false);
        amin.SetBool("walk", false);
        gamemanager.GetComponent<GameManager>().GUIOff();
        gamemanager.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        gamemanager.GetComponent<GameManager>().lvl2interview(33);
        player.transform.rotation = Quaternion.Euler(0, 180, 0);
        amin.SetBool("awake", true);
        yield return new WaitForSeconds(1f);
        objs[0].SetActive(true);
        amin.SetBool("awake", false);

    }
    public void pickfruit()
    {
        StartCoroutine(fruit());
        
    }
    public IEnumerator fruit()
    {
        amin.SetBool("run", false);
        amin.SetBool("walk", false);
        gamemanager.GetComponent<GameManager>().GUIOff();
        gamemanager.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        gamemanager.GetComponent<GameManager>().lvl2interview(4);
        player.transform.rotation = Quaternion.Euler(0, 270, 0);
        amin.SetBool("awake", true);
        yield return new WaitForSeconds(2f);
        objs[1].SetActive(true);
        amin.SetBool("awake", false);
            gamemanager.GetComponent<GameManager>().GUION();
    }
    public void pickfruit4()
    {
        StartCoroutine(fruit4());
    }
    /// <summary>
    /// This sequence shows no object; only its interview index and its yaw of 90 set it apart from
    /// fruit.
    /// </summary>
    public IEnumerator fruit4()
    {
        amin.SetBool("run", false);
        amin.SetBool("walk", false);
        gamemanager.GetComponent<GameManager>().GUIOff();
        gamemanager.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        gamemanager.GetComponent<GameManager>().lvl2interview(44);
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
        amin.SetBool("awake", true);
        yield return new WaitForSeconds(2f);
        amin.SetBool("awake", false);
            gamemanager.GetComponent<GameManager>().GUION();
    }
    public void pickfruit1()
    {
        StartCoroutine(fruit1());

    }
    public IEnumerator fruit1()
    {
        amin.SetBool("run", false);
        amin.SetBool("walk", false);
        gamemanager.GetComponent<GameManager>().GUIOff();
        gamemanager.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        gamemanager.GetComponent<GameManager>().lvl2interview(5);
        player.transform.rotation = Quaternion.Euler(0, 0, 0);
        amin.SetBool("awake", true);
        // Here objs[0] is shown as the awake animation starts, while cart5 shows the same object
        // after it ends.
        objs[0].SetActive(true);
        yield return new WaitForSeconds(2f);
        amin.SetBool("awake", false);
            gamemanager.GetComponent<GameManager>().GUION();
    }
    public void pickfruit2()
    {
        StartCoroutine(fruit2());

    }
    public IEnumerator fruit2()
    {
        amin.SetBool("run", false);
        amin.SetBool("walk", false);
        // lvl2interview is called before GUIOff, ImageFade and the wait, so index 6 reaches the
        // GameManager one second earlier in the sequence than the others do.
        gamemanager.GetComponent<GameManager>().lvl2interview(6);
        gamemanager.GetComponent<GameManager>().GUIOff();
        gamemanager.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        player.transform.rotation = Quaternion.Euler(0, 180, 0);
        amin.SetBool("awake", true);
        yield return new WaitForSeconds(2f);
        amin.SetBool("awake", false);
        objs[2].SetActive(true);
            gamemanager.GetComponent<GameManager>().GUION();
    }
    public void final()
    {
        StartCoroutine(pay());
        
    }
    public IEnumerator pay()
    {
        amin.SetBool("run", false);
        amin.SetBool("walk", false);
        gamemanager.GetComponent<GameManager>().GUIOff();
        gamemanager.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        // A yaw of 390 degrees is the same facing as 30 degrees, since 390 minus 360 is 30.
        player.transform.rotation = Quaternion.Euler(0, 390, 0);
        // The cart shown by cart is hidden again here.
        carttpick.SetActive(false);
        gamemanager.GetComponent<GameManager>().lvl2interview(1);
        amin.SetBool("talk2", true);
        // talk2 stays on for seven seconds; this sequence has no GUION call, so the GUI stays off
        // after it.
        yield return new WaitForSeconds(7f);
        amin.SetBool("talk2", false);
    }
}
