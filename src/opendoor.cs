using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class opendoor : MonoBehaviour
{
    public GameObject door1,door2,door3;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(go());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Doors 1 and 2 open 2 seconds after start and door 3 opens 2 seconds later.
    /// </summary>
    IEnumerator go()
    {
        yield return new WaitForSeconds(2f);
        door1.GetComponent<DoorScriptout>().go();
        door2.GetComponent<DoorScript>().go();
        yield return new WaitForSeconds(2f);
        door3.GetComponent<DoorScriptout>().go();
    }
}
