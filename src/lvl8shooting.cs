/*
 * Plays two timed scenes. lvl shows laptop1, places the character under camer, calls lvl2interview
 * with index 1 and plays an awake animation. It then swaps laptop1 for laptop2 and ends by
 * restoring the main camera and setting win and st, 12 seconds after the start. lvl81 shows Mobile
 * and places the character elsewhere under camer2 with a remote animation and lvl2interview index
 * 0. After ten seconds it restores the camera and hides Mobile without setting win.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lvl8shooting : MonoBehaviour
{
    public GameObject gamemanger, character, chanimator, camer,camer2;
    public GameObject laptop1, laptop2;
    public GameObject Mobile;
    public void lvl8()
    {
        StartCoroutine(lvl());
    }
    IEnumerator lvl()
    {
        // laptop1 is activated before the first wait, while laptop2 appears only after the awake
        // animation has run for a second.
        laptop1.SetActive(true);
        chanimator.GetComponent<Animator>().SetBool("run", false);
        chanimator.GetComponent<Animator>().SetBool("walk", false);
        gamemanger.GetComponent<GameManager>().ImageFade();
        gamemanger.GetComponent<GameManager>().GUIOff();
        yield return new WaitForSeconds(1f);
        character.transform.position = new Vector3(29.66f, 3.38f, 217.42f);
        character.transform.rotation = Quaternion.Euler(0, 90, 0);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(false);
        camer.SetActive(true);
        yield return new WaitForSeconds(1f);
        gamemanger.GetComponent<GameManager>().lvl2interview(1);
        yield return new WaitForSeconds(4f);
        chanimator.GetComponent<Animator>().SetBool("awake", true);
        yield return new WaitForSeconds(1f);
        laptop1.SetActive(false);
        laptop2.SetActive(true);
        yield return new WaitForSeconds(5f);
        chanimator.GetComponent<Animator>().SetBool("awake", false);
        camer.SetActive(false);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(true);
        camer.SetActive(false);
        gamemanger.GetComponent<GameManager>().win = true;
        gamemanger.GetComponent<GameManager>().st = true;
    }
    public void lvl81()
    {
        StartCoroutine(lvl1());
    }
    IEnumerator lvl1()
    {
        Mobile.SetActive(true);
        chanimator.GetComponent<Animator>().SetBool("run", false);
        chanimator.GetComponent<Animator>().SetBool("walk", false);
        gamemanger.GetComponent<GameManager>().ImageFade();
        gamemanger.GetComponent<GameManager>().GUIOff();
        yield return new WaitForSeconds(1f);
        character.transform.position = new Vector3(-81.25f, 3.24f, 272.27f);
        character.transform.rotation = Quaternion.Euler(0, 270, 0);
        // Here lvl2interview runs in the same frame as the camera swap, and the two five-second
        // waits keep camer2 on for ten seconds in all.
        gamemanger.GetComponent<GameManager>().lvl2interview(0);
        chanimator.GetComponent<Animator>().SetBool("remote", true);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(false);
        camer2.SetActive(true);
        yield return new WaitForSeconds(5f);
        yield return new WaitForSeconds(5f);
        chanimator.GetComponent<Animator>().SetBool("remote", false);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(true);
        camer2.SetActive(false);
        Mobile.SetActive(false);

    }
}
