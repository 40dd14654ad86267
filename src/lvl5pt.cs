/*
 * Plays one of three talking scenes, started by cam1, cam2 or cam3. Each turns the player, calls
 * ImageFade and GUIOff, waits one second and moves the player to a fixed point. It then swaps the
 * main camera for its own camera while lvl2interview runs with index 0, 1 or 2, and swaps back.
 * Only the third scene sets the GameManager win flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lvl5pt : MonoBehaviour
{
    public GameObject gamemanager, player;
    public Animator playercharacter;
    public Camera cam1talking, car2talking, car3talking;
    void Start()
    {
        
    }
    public void cam1()
    {
        StartCoroutine(c1());
    }
    IEnumerator c1()
    {
        gamemanager.GetComponent<GameManager>().ImageFade();
        gamemanager.GetComponent<GameManager>().GUIOff();
        // The turn is applied before the one-second wait, while the move to the new position comes
        // after it.
        player.transform.rotation = Quaternion.Euler(0, 270, 0);
        yield return new WaitForSeconds(1f);
        player.transform.position = new Vector3(181.3f, 3.37f, 281.5f);
        gamemanager.GetComponent<GameManager>().MainCamera.SetActive(false);
        cam1talking.gameObject.SetActive(true);
        gamemanager.GetComponent<GameManager>().lvl2interview(0);
        // The first scene holds its camera for 13 seconds, the others for 6; none of the scenes
        // calls GUION.
        yield return new WaitForSeconds(13f);
        gamemanager.GetComponent<GameManager>().MainCamera.SetActive(true);
        cam1talking.gameObject.SetActive(false);
    }
    public void cam2()
    {
        StartCoroutine(c2());
    }
    IEnumerator c2()
    {
        gamemanager.GetComponent<GameManager>().ImageFade();
        gamemanager.GetComponent<GameManager>().GUIOff();
        player.transform.rotation = Quaternion.Euler(0, 225, 0);
        yield return new WaitForSeconds(1f);
        player.transform.position = new Vector3(59.9f, 3.325f, 257.11f);
        gamemanager.GetComponent<GameManager>().MainCamera.SetActive(false);
        car2talking.gameObject.SetActive(true);
        gamemanager.GetComponent<GameManager>().lvl2interview(1);
        yield return new WaitForSeconds(6f);
        gamemanager.GetComponent<GameManager>().MainCamera.SetActive(true);
        car2talking.gameObject.SetActive(false);
    }
    public void cam3()
    {
        StartCoroutine(c3());
    }
    IEnumerator c3()
    {
        gamemanager.GetComponent<GameManager>().ImageFade();
        gamemanager.GetComponent<GameManager>().GUIOff();
        player.transform.rotation = Quaternion.Euler(0, 270, 0);
        yield return new WaitForSeconds(1f);
        player.transform.position = new Vector3(-24.5f, 2.91f, 238.8f);
        gamemanager.GetComponent<GameManager>().MainCamera.SetActive(false);
        car3talking.gameObject.SetActive(true);
        gamemanager.GetComponent<GameManager>().lvl2interview(2);
        yield return new WaitForSeconds(6f);
        gamemanager.GetComponent<GameManager>().MainCamera.SetActive(true);
        car3talking.gameObject.SetActive(false);
        // win is set only after the main camera has been switched back.
        gamemanager.GetComponent<GameManager>().win = true;
    }
}
