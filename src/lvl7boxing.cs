/*
 * Runs two scripted steps and a form. lvl plays a two-second drink animation at a fixed spot and
 * calls lvl2interview with index 0. lvl71 adds 20 to the GameManager timer, seats the character
 * under camer, then opens the apply form and sets formopen. submit closes the form and sets win
 * only when all three text fields hold something.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class lvl7boxing : MonoBehaviour
{
    public GameObject gamemanger, character, chanimator, camer;
    public GameObject bottle, apply;
    bool formopen;
    /// <summary>
    /// Declaring name here hides the name member inherited from Object, so inside this class name
    /// means this Text field.
    /// </summary>
    public Text name, age, model,fillall;
    /// <summary>
    /// While formopen is set, the GUI is hidden every frame, so nothing else can bring it back while
    /// the form is open; formopen is never cleared in this class.
    /// </summary>
    private void Update()
    {
        if (formopen)
        {
            gamemanger.GetComponent<GameManager>().GUIOff();
        }
    }
    public void lvl7()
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
        character.transform.position = new Vector3(-81.42f, 3.241f, 272.040f);
        character.transform.rotation = Quaternion.Euler(0, -82f, 0);
        chanimator.GetComponent<Animator>().SetBool("drink", true);
        gamemanger.GetComponent<GameManager>().lvl2interview(0);
        yield return new WaitForSeconds(2f);
        chanimator.GetComponent<Animator>().SetBool("drink", false);

    }
    public void lvl71()
    {
        StartCoroutine(lvl1());
    }
    IEnumerator lvl1()
    {
        // The 20 is added at the call, before the fade and both waits.
        gamemanger.GetComponent<GameManager>().timer += 20;
        chanimator.GetComponent<Animator>().SetBool("run", false);
        chanimator.GetComponent<Animator>().SetBool("walk", false);
        gamemanger.GetComponent<GameManager>().ImageFade();
        gamemanger.GetComponent<GameManager>().GUIOff();
        yield return new WaitForSeconds(1f);
        gamemanger.GetComponent<GameManager>().MainCamera.SetActive(false);
        camer.SetActive(true);
        character.transform.position = new Vector3(-71.823f, 3.241f, 265.600f);
        character.transform.rotation = Quaternion.Euler(0, 180, 0);
        // sit is set here and never cleared anywhere in this class.
        chanimator.GetComponent<Animator>().SetBool("sit", true);
        bottle.SetActive(true);
        yield return new WaitForSeconds(2f);
        gamemanger.GetComponent<GameManager>().ImageFade();
        yield return new WaitForSeconds(1f);
        apply.SetActive(true);
        formopen = true;
    }
    public void submit()
    {
        // Only fully empty fields fail; a field holding just spaces counts as filled.
        if (name.text == string.Empty || age.text == string.Empty || model.text == string.Empty)
        {
            fillall.gameObject.SetActive(true);
            // Each failed submit starts its own off coroutine, so after several quick presses the
            // message hides three seconds after the first.
            StartCoroutine(off());
        }
        else
        {
            apply.SetActive(false);
            camer.SetActive(false);
            gamemanger.GetComponent<GameManager>().MainCamera.SetActive(true);
            gamemanger.GetComponent<GameManager>().win = true;
        }
    }
    IEnumerator off()
    {
        yield return new WaitForSeconds(3f);
        fillall.gameObject.SetActive(false);
    }
}
