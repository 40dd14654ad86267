/*
 * Keeps the level's clock, outcome and camera. Each frame, Update counts timer down while none of
 * st, win or damage is set, turns a run-out clock into damage, shows the matching panel with the
 * controls hidden, and puts MainCamera behind whatever follow points at. Start must run before the
 * first Update, because follow is null until ManAngle sets it. Level scripts call the public
 * methods to fade the screen, swap the GUI, switch the camera between player and car, and show
 * dialogue lines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every script and kept across scene rebuilds.
    /// </summary>
    public static bool isincar;
    public static bool Run;
    public int Level;
    public float timer;
    public bool st, win, damage;
    public GameObject MainCamera, player, car;
    public GameObject controls, carbutton, winpanel, losepanel;
    public Image fade;
    public Text timertext, dialogue;
    Transform follow;
    string[] lines;
    int said;

    void Start()
    {
        lines = Resources.Load<TextAsset>("dialogue").text.Split('\n');
        ManAngle();
    }

    void Update()
    {
        if (!st && !win && !damage)
        {
            timer -= Time.deltaTime;
            // With 0.5 seconds left and 0.01-second frames, about the 50th frame brings the timer
            // to zero, where it is pinned and damage is set.
            if (timer <= 0)
            {
                timer = 0;
                damage = true;
            }
        }
        // The cast drops the fraction, so 98.5 shows as "98".
        timertext.text = ((int)timer).ToString();
        if (win)
        {
            winpanel.SetActive(true);
            GUIOff();
        }
        if (damage)
        {
            losepanel.SetActive(true);
            GUIOff();
        }
        // The camera sits three up and six behind in follow's own frame: with follow turned 90
        // degrees, the offset becomes (-6, 3, 0).
        MainCamera.transform.position = follow.position + follow.rotation * new Vector3(0, 3f, -6f);
        MainCamera.transform.rotation = follow.rotation;
    }

    public void ImageFade()
    {
        StartCoroutine(fading());
    }

    // Clear to black over the first second, back to clear over the next.
    IEnumerator fading()
    {
        fade.gameObject.SetActive(true);
        for (float t = 0; t < 2; t += Time.deltaTime)
        {
            // At t = 0.5 and again at t = 1.5 the alpha is 0.5.
            fade.color = new Color(0, 0, 0, t < 1 ? t : 2 - t);
            yield return null;
        }
        fade.gameObject.SetActive(false);
    }

    public void GUIOff()
    {
        controls.SetActive(false);
        carbutton.SetActive(false);
    }

    public void GUION()
    {
        controls.SetActive(true);
        carbutton.SetActive(true);
    }

    public void GUIOffcar()
    {
        controls.SetActive(false);
        carbutton.SetActive(true);
    }

    public void CarAngle()
    {
        follow = car.transform;
    }

    public void ManAngle()
    {
        follow = player.transform;
    }

    // Each line of Resources/dialogue.txt is "LEVEL N words"; showText on the dialogue types the words out.
    public void lvl2interview(int n)
    {
        StartCoroutine(talk(n));
    }

    IEnumerator talk(int n)
    {
        string key = Level + " " + n + " ";
        foreach (string line in lines)
        {
            if (line.StartsWith(key))
            {
                // Turning the dialogue off and on again makes showText start the new line afresh.
                // When several lines match, the last one is shown.
                dialogue.gameObject.SetActive(false);
                dialogue.text = line.Substring(key.Length);
                dialogue.gameObject.SetActive(true);
            }
        }
        // Each call takes a new number, so only the latest call's wait may hide the dialogue.
        int mine = ++said;
        yield return new WaitForSeconds(5f);
        // A later line keeps the dialogue up for its own five seconds.
        if (mine == said)
            dialogue.gameObject.SetActive(false);
    }
}
