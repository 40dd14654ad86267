using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class showText : MonoBehaviour
{
    private string statement;
    private Text Result;

    /// <summary>
    /// The text already set in the component is taken as the full message and typed out again each
    /// time the object is enabled; disabling puts the full message back.
    /// </summary>
    private void OnEnable()
    {
        Result = gameObject.GetComponent<Text>();
        statement = Result.text;
        Result.text = "";
        StartCoroutine(wait());
    }
    private void OnDisable()
    {
        Result.text = statement;
    }
    IEnumerator wait()
    {
        for(int i = 0; i < statement.Length; i++)
        {
            Result.text += statement[i];
            // 0.03 seconds per character, so a 100 character line takes about 3 seconds.
            yield return new WaitForSeconds(0.03f);
        }
    }
    void Update()
    {
        
    }
}
