using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoorScript : MonoBehaviour
{
    protected virtual float angle => 90f;

    public void go()
    {
        StartCoroutine(open());
    }

    // Turns the door by angle about the vertical axis over one second.
    IEnumerator open()
    {
        Vector3 from = transform.rotation.eulerAngles;
        for (float t = 0; t < 1; t += Time.deltaTime)
        {
            transform.rotation = Quaternion.Euler(from.x, from.y + angle * t, from.z);
            yield return null;
        }
        transform.rotation = Quaternion.Euler(from.x, from.y + angle, from.z);
    }
}
