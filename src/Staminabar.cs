using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class Staminabar : MonoBehaviour
{ 
    public GameObject gamemanager;
    public Image staminabaar;
    public GameObject playermain;
    public GameObject timer;
    public Animator player;
    public Button runn;
    /// <summary>
    /// speed is the run speed level from taps, 0 to 7; each level adds one unit per second of
    /// forward movement.
    /// </summary>
    int speed;
    bool dropping;
    bool startt;
    float waitTime = 8f;
    float waitTime1 = 8f;
    void Start()
    {
        
        player.SetBool("run", false);
        GameManager.Run = false;
    }
    private void Update()
    {
        timer.SetActive(true);
        if (speed == 0)
        {
            startt = false;
            player.SetBool("run", false);
        }
        else
        {
            player.SetBool("run", true);
        }
 
        // speed never goes above 7, so this range holds whenever speed is at least 1.
        if (speed > 0 && speed < 8)
        {
            playermain.transform.Translate(Vector3.forward * (speed * Time.deltaTime));
        }
        
   
        // An empty bar applies damage on every frame it stays at 0.
        if (staminabaar.fillAmount == 0)
        {
            player.SetBool("run", false);
            gamemanager.GetComponent<GameManager>().damage = true;
           
        }
        // While speed is above 0, one level drops every 0.5 seconds, so the player has to keep
        // tapping to keep running.
        if (speed >= 1 && !dropping)
        {
            StartCoroutine(slowdown());
            dropping = true;
        }
        // The bar refills 1/8 per second, so an empty bar is full again after 8 seconds; Image
        // clamps fillAmount between 0 and 1.
        staminabaar.fillAmount += 1.0f / waitTime * Time.deltaTime;

    }
    /// <summary>
    /// Every tap costs 0.05 of the bar, so 20 taps with no refill drain it; at level 7 a tap still
    /// costs stamina but adds no speed.
    /// </summary>
    public void tapcont()
    {

        if (speed < 7)
        {
            speed++;
            startt = true;
            staminabaar.fillAmount -= 0.05f;

        }
        else
            staminabaar.fillAmount -= 0.05f;
    }
    IEnumerator slowdown()
    {
        yield return new WaitForSeconds(0.5f);
        Debug.Log(speed);
        startt = false;
        dropping = false;
        if (speed > 0)
        {
            speed--;
        }

    }
}
