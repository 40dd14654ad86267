/*
 * Switches the player between walking and driving in a coroutine, using the static
 * GameManager.isincar flag as the shared state. Entering fades the screen, hides the player and
 * shows the car canvas. Exiting fades, moves the player to getoutpos, restores the on-foot GUI,
 * and on levels 2 and 5 to 9 puts the car at a fixed pose. Update reads ab every frame and keeps
 * the car almost still with high Rigidbody drag while it is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lvl2interview : MonoBehaviour
{
    public GameObject gamemanager;
    public GameObject player;
    public Canvas rcccanvas;

    public Camera sitting;
    public Animator Sit;
    public GameObject car;
    public Camera animcam;

    public Transform getoutpos;

    /// <summary>
    /// False until the first exit on level 5. That first exit parks the car at one pose, and every
    /// later exit on level 5 uses the other pose.
    /// </summary>
    bool lvl5out;

    public bool ab;

    // Start is called before the first frame update
    void Start()
    {
        // Clears the shared flag, so the first interview call after Start takes the enter branch
        // unless other code has set the flag in between.
        GameManager.isincar = false;
    }

    // Update is called once per frame
    void Update()
    {
        
        // Drag is assigned every frame, so any drag set on the car elsewhere is overwritten one
        // frame later.
        if (ab)
        {
            car.GetComponent<Rigidbody>().drag = 100f;
        }
        else
        {
            car.GetComponent<Rigidbody>().drag = 0.05f;
    }
    }


    public void interview()
    {
        StartCoroutine(regist());
    }

    public IEnumerator regist()
    {
        if (!GameManager.isincar)
        {
            // Set before the wait, so a call made during the fade already sees the car as entered
            // and takes the exit branch.
            GameManager.isincar = true;

            gamemanager.GetComponent<GameManager>().ImageFade();
            yield return new WaitForSeconds(1f);

            gamemanager.GetComponent<GameManager>().CarAngle();
            player.SetActive(false);
            rcccanvas.gameObject.SetActive(true);
            gamemanager.GetComponent<GameManager>().GUIOffcar();
            GameManager.isincar = true;
            Debug.Log(GameManager.isincar);
        }
        else if (GameManager.isincar)
        {
            Debug.Log(GameManager.isincar);
            // Drag goes up at once, so the car slows down during the one-second fade.
            ab = true;
            GameManager.isincar = false;
            gamemanager.GetComponent<GameManager>().ImageFade();
            yield return new WaitForSeconds(1f);
            // The player is still inactive here and is moved to getoutpos before being shown
            // again.
            player.transform.position = getoutpos.position;

            gamemanager.GetComponent<GameManager>().ManAngle();
            player.SetActive(true);
            rcccanvas.gameObject.SetActive(false);
            gamemanager.GetComponent<GameManager>().GUION();


            if (gamemanager.GetComponent<GameManager>().Level == 2)
            {
                car.transform.position = new Vector3(187.65f, 3.1895f, 327.18f);
                car.transform.rotation = Quaternion.Euler(0, 90, 0);
                yield return new WaitForSeconds(1f);
                // Called one second after the car is placed, while ab still holds the car in
                // place.
                gamemanager.GetComponent<GameManager>().lvl2interview(20);
                ab = true;
                yield return new WaitForSeconds(3f);
                ab = false;
            }

            // The lvl5out test comes before the branch that sets lvl5out, so a single exit on
            // level 5 runs only one of the two branches.
            if (gamemanager.GetComponent<GameManager>().Level == 5 && lvl5out )
            {
                car.transform.position = new Vector3(-20.47f, 2.91f, 239.58f);
                car.transform.rotation = Quaternion.Euler(0, 0, 0);
                ab = true;
                yield return new WaitForSeconds(3f);
                ab = false;
            }
            if (gamemanager.GetComponent<GameManager>().Level == 5 && !lvl5out)
            {
                car.transform.position = new Vector3(63.6f, 2.91f, 256.5f);
                car.transform.rotation = Quaternion.Euler(0, 176, 0);

                lvl5out = true;
                ab = true;
                yield return new WaitForSeconds(3f);
                ab = false;
            }
            if (gamemanager.GetComponent<GameManager>().Level == 6 )
            {
                car.transform.position = new Vector3(173f, 3.189f, 314.35f);
                car.transform.rotation = Quaternion.Euler(0, -90f, 0);

                ab = true;
                yield return new WaitForSeconds(3f);
                ab = false;
            }
            if (gamemanager.GetComponent<GameManager>().Level == 7)
            {
                car.transform.position = new Vector3(-47f, 3.22f, 278f);
                car.transform.rotation = Quaternion.Euler(0, -90f, 0);

                ab = true;
                yield return new WaitForSeconds(3f);
                ab = false;
            }
            if (gamemanager.GetComponent<GameManager>().Level == 8)
            {
                car.transform.position = new Vector3(19f, 2.91f, 214.26f);
                car.transform.rotation = Quaternion.Euler(0, 90f, 0);

                ab = true;
                yield return new WaitForSeconds(3f);
                ab = false;
            }
            if (gamemanager.GetComponent<GameManager>().Level == 9)
            {
                car.transform.position = new Vector3(-45f, 3.2f, 277f);
                car.transform.rotation = Quaternion.Euler(0, -90f, 0);

                ab = true;
                yield return new WaitForSeconds(3f);
                // Level 9 sets win only after the three-second hold ends.
                gamemanager.GetComponent<GameManager>().win = true;
                ab = false;
            }
            // Clears ab on exits where no level branch matched, which would otherwise keep the
            // drag set at the start of the exit.
            ab = false;
        }


    }


}
