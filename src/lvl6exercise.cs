/*
 * Plays one timed scene: after ImageFade, GUIOff and a one-second wait, the character is placed at
 * a fixed spot facing yaw 90, the main camera is swapped for camer, and lvl2interview runs with
 * index 0. Five seconds later laptop1 is swapped for laptop2. Four seconds after that the main
 * camera returns and win and st are set, 11 seconds after the start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lvl6exercise : MonoBehaviour
{
    public GameObject gamemanger, character, chanimator, camer;
    public GameObject laptop1, laptop2;
    public void lvl6()
    {
        StartCoroutine(lvl());
    }
    IEnumerator lvl()
    {
        chanimator.GetComponent<Animator>().SetBool("run", false);
        chanimator.GetComponent<Animator>().SetBool("walk", false);
        gamemanger.GetComponent<GameManager>().ImageFade();
        gamemanger.GetComponent<GameManager>().GUIOff();
        yield return new WaitForSeconds(1f);
        character.transform.position = new Vector3(200, 3.397f, 289.7f);
        character.transform.rotation = Quaternion.Euler(0, 90, 0);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(false);
        camer.SetActive(true);
        yield return new WaitForSeconds(1f);
        gamemanger.GetComponent<GameManager>().lvl2interview(0);
        yield return new WaitForSeconds(5f);
        laptop1.SetActive(false);
        laptop2.SetActive(true);
        yield return new WaitForSeconds(4f);
        camer.SetActive(false);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(true);
        camer.SetActive(false);
        gamemanger.GetComponent<GameManager>().win = true;
        gamemanger.GetComponent<GameManager>().st = true;


    }
}
