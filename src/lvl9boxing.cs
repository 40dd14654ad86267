/*
 * Runs two car scenes with a girl character, and until lvl starts, Update forces the girl's pt1
 * animator bool on every frame. Both lvl and lvl91 set st and the ab flag on the lvl2interview
 * component while they run, and hide rcccanvas. Each moves Car to a fixed spot, swaps the main
 * camera for its own camera and calls lvl2interview, then restores everything. lvl ends by hiding
 * the girl and setting timer to 20; lvl91 activates girl1, sets money to 240 and adds 30 to timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lvl9boxing : MonoBehaviour
{
    public GameObject gamemanger, character, chanimator, camer,camer2;
    public GameObject Car,girl,girl1,lvl2,rcccanvas;
    /// <summary>
    /// Only lvl sets this, so calling lvl91 alone leaves pt1 forced on.
    /// </summary>
    private bool animstop;
    private void Update()
    {
        if (!animstop)
        {
            girl.GetComponent<Animator>().SetBool("pt1", true);
        }
    }
    public void lvl9()
    {
        StartCoroutine(lvl());
    }
    IEnumerator lvl()
    {
        rcccanvas.SetActive(false);
        // animstop must be set before pt1 is cleared, or the next Update would set pt1 back to
        // true.
        animstop = true;
        gamemanger.GetComponent<GameManager>().st = true;
        lvl2.GetComponent<lvl2interview>().ab = true;
        chanimator.GetComponent<Animator>().SetBool("run", false);
        chanimator.GetComponent<Animator>().SetBool("walk", false);
        girl.GetComponent<Animator>().SetBool("pt1", false);
        gamemanger.GetComponent<GameManager>().ImageFade();
        gamemanger.GetComponent<GameManager>().GUIOff();
        yield return new WaitForSeconds(1f);
        girl.GetComponent<Animator>().SetBool("talk2", true);
        Car.transform.position = new Vector3(64f, 2.91f, 240.3f);
        Car.transform.rotation = Quaternion.Euler(0, 0, 0);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(false);
        camer.SetActive(true);
        yield return new WaitForSeconds(1f);
        gamemanger.GetComponent<GameManager>().lvl2interview(0);
        yield return new WaitForSeconds(5f);
        // The two waits give talk2 seven seconds, and the whole scene takes ten.
        yield return new WaitForSeconds(2f);
        girl.GetComponent<Animator>().SetBool("talk2", false);
        gamemanger.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        camer.SetActive(false);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(true);
        girl.SetActive(false);
        lvl2.GetComponent<lvl2interview>().ab = false;
        rcccanvas.SetActive(true);
        gamemanger.GetComponent<GameManager>().st = false;
        // timer is assigned, not added to: a timer of 12 becomes 20 here, while the += 30 in lvl1
        // would make it 42.
        gamemanger.GetComponent<GameManager>().timer = 20;
    }
    public void lvl91()
    {
        StartCoroutine(lvl1());
    }
    IEnumerator lvl1()
    {
        gamemanger.GetComponent<GameManager>().st = true;
        rcccanvas.SetActive(false);
        chanimator.GetComponent<Animator>().SetBool("run", false);
        chanimator.GetComponent<Animator>().SetBool("walk", false);
        lvl2.GetComponent<lvl2interview>().ab = true;
        gamemanger.GetComponent<GameManager>().ImageFade();
        girl.GetComponent<Animator>().SetBool("talk2",true);
        gamemanger.GetComponent<GameManager>().GUIOff();
        yield return new WaitForSeconds(1f);
        girl1.SetActive(true);
        Car.transform.position = new Vector3(132.53f, 2.91f, 237);
        Car.transform.rotation = Quaternion.Euler(0, 180, 0);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(false);
        camer2.SetActive(true);
        yield return new WaitForSeconds(1f);
        gamemanger.GetComponent<GameManager>().lvl2interview(1);
        yield return new WaitForSeconds(5f);
        gamemanger.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        camer2.SetActive(false);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(true);
        PlayerPrefs.SetInt("money", 240);
        lvl2.GetComponent<lvl2interview>().ab = false;
        rcccanvas.SetActive(true);
        girl.GetComponent<Animator>().SetBool("talk2", false);
        gamemanger.GetComponent<GameManager>().st = false;
        gamemanger.GetComponent<GameManager>().timer += 30f;
    }
}
