/*
 * Runs a timed monologue on this object's TextMeshPro, changing the text ten times and leaving the
 * last line on screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class textEdit : MonoBehaviour
{
    public TextMeshPro texty;

    // Start is called before the first frame update
    void Start()
    {

        // The coroutine runs only up to its first wait here, so texty is set below before the
        // first text change.
        StartCoroutine(textTime());

        texty = GetComponent<TextMeshPro>();
    }

    IEnumerator textTime()
    {
        // The waits add up, so lines show at 3, 5, 9, 11, 14, 17, 20, 24, 26 and 29 s.
        yield return new WaitForSeconds(3f);
        texty.text = "I can't believe it's been a year.";
        yield return new WaitForSeconds(2f);
        texty.text = "It just seems like...";
        yield return new WaitForSeconds(4f);
        texty.text = "I'm ... lost.";
        yield return new WaitForSeconds(2f);
        texty.text = "Again.";
        yield return new WaitForSeconds(3f);
        texty.text = "I don't know where I'm supposed to be.";
        yield return new WaitForSeconds(3f);
        texty.text = "I remember when we'd come here as kids and you'd hide";
        yield return new WaitForSeconds(3f);
        texty.text = "behind the hill near the benches and pop out and scare me—";
        yield return new WaitForSeconds(4f);
        texty.text = "I fell for it every time.";
        yield return new WaitForSeconds(2f);
        texty.text = "I miss that.";
        yield return new WaitForSeconds(3f);
        texty.text = "It just feels ... different now.";

        yield return null;
    }
}
