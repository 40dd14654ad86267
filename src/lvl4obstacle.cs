/*
 * Runs a clothing choice. obs moves the player to a fixed spot and swaps the main camera for the
 * clothchanger camera. change and change1 step through three textures on a shared material and
 * save the pick in PlayerPrefs, which buy then checks. Only a saved value of 1 is accepted; any
 * other value sets the GameManager damage flag and shows the wrong text. Every path of buy ends by
 * setting money to 80 and clearing st, which obs set after its hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class lvl4obstacle : MonoBehaviour
{
    public GameObject gamemanager, player;
    public Animator man;
    public GameObject lvl44;
    public Camera clothchanger;
    /// <summary>
    /// Starts at 0 and holds the index of the texture the next press applies, not the one on show.
    /// </summary>
    private int clothvalue;
    public Material mainmat;
    public Texture cl1;
    public Texture cl2;
    public Texture cl3;
    public GameObject hanger;
    public Text hint,wrong;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Obstacle()
    {
        StartCoroutine(obs());
    }
    public  IEnumerator obs()
    {
        man.SetBool("run", false);
        man.SetBool("walk", false);
        gamemanager.GetComponent<GameManager>().ImageFade();
        gamemanager.GetComponent<GameManager>().GUIOff();
        yield return new WaitForSeconds(1f);
        player.transform.rotation = Quaternion.Euler(0, 230, 0);
        player.transform.position = new Vector3(194, 3.1895f, 326);
        hint.gameObject.SetActive(true);
        gamemanager.GetComponent<GameManager>().MainCamera.SetActive(false);
        clothchanger.gameObject.SetActive(true);
        lvl44.gameObject.SetActive(true);
        hanger.SetActive(false);
        yield return new WaitForSeconds(4f);
        hint.gameObject.SetActive(false);
        // st is set only after the four-second hint, and buy clears it again.
        gamemanager.GetComponent<GameManager>().st = true;


    }
    public void change()
    {
        // The texture is chosen by the value before the press, and PlayerPrefs stores 1, 2 or 3
        // for cl1, cl2 or cl3; from 0, three presses apply cl1, cl2, cl3 and the value returns to
        // 0.
        if (clothvalue == 0)
        {
            man.SetBool("cloth",true);
            // mainmat refers to a Material, so the new texture shows on every renderer that uses
            // it.
            mainmat.mainTexture = cl1;
            clothvalue = 1;
            PlayerPrefs.SetInt("cloth",1);
            StartCoroutine(fall());
        }
        else if (clothvalue == 1)
        {
            man.SetBool("cloth", true);
            mainmat.mainTexture = cl2;
            clothvalue = 2;
            PlayerPrefs.SetInt("cloth", 2);
            StartCoroutine(fall());
        }
        else if (clothvalue == 2)
        {
            man.SetBool("cloth", true);
            mainmat.mainTexture = cl3;
            clothvalue = 0;
            PlayerPrefs.SetInt("cloth", 3);
            StartCoroutine(fall());
        }
    }
    public void change1()
    {
        // Same texture choice as change, but the value steps back: from 0, presses apply cl1, cl3,
        // cl2, so the first press in either direction shows cl1.
        if (clothvalue == 0)
        {
            man.SetBool("cloth", true);
            mainmat.mainTexture = cl1;
            clothvalue = 2;
            PlayerPrefs.SetInt("cloth", 1);
            StartCoroutine(fall());
        }
        else if (clothvalue == 1)
        {
            man.SetBool("cloth", true);
            mainmat.mainTexture = cl2;
            clothvalue = 0;
            PlayerPrefs.SetInt("cloth", 2);
            StartCoroutine(fall());
        }
        else if (clothvalue == 2)
        {
            man.SetBool("cloth", true);
            mainmat.mainTexture = cl3;
            clothvalue = 1;
            PlayerPrefs.SetInt("cloth", 3);
            StartCoroutine(fall());
        }
    }
    public void buy()
    {
        // PlayerPrefs persist between sessions, so if neither change method ran, a value saved
        // earlier decides this check; a missing key reads as 0 and lands in the last branch.
        if (PlayerPrefs.GetInt("cloth") == 1)
        {
            PlayerPrefs.SetInt("cloth", 1);
            gamemanager.GetComponent<GameManager>().MainCamera.SetActive(true);
            clothchanger.gameObject.SetActive(false);
            // Only this branch calls GUION; the failing branches leave the GUI off and reset the
            // saved choice to 0.
            gamemanager.GetComponent<GameManager>().GUION();
        }
        else if (PlayerPrefs.GetInt("cloth") == 2)
        {
            gamemanager.GetComponent<GameManager>().damage = true;
            gamemanager.GetComponent<GameManager>().MainCamera.SetActive(true);
            clothchanger.gameObject.SetActive(false);
            PlayerPrefs.SetInt("cloth", 0);
            wrong.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("cloth") == 3)
        {
            gamemanager.GetComponent<GameManager>().damage = true;
            gamemanager.GetComponent<GameManager>().MainCamera.SetActive(true);
            clothchanger.gameObject.SetActive(false);
            PlayerPrefs.SetInt("cloth", 0);
            wrong.gameObject.SetActive(true);
        }
        else
        {
            gamemanager.GetComponent<GameManager>().damage = true;
            gamemanager.GetComponent<GameManager>().MainCamera.SetActive(true);
            clothchanger.gameObject.SetActive(false);
            PlayerPrefs.SetInt("cloth", 0);
            wrong.gameObject.SetActive(true);
        }
        PlayerPrefs.SetInt("money", 80);
        lvl44.gameObject.SetActive(false);
        gamemanager.GetComponent<GameManager>().st = false;
    }
    IEnumerator fall()
    {
        yield return new WaitForSeconds(1f);
        // Each press starts its own fall, so after quick presses the first to finish clears cloth
        // while later presses are still within their second.
        man.SetBool("cloth", false);
    }
}
