/*
 * Shows a speech bubble with two timed lines and then hides it again, all driven by one coroutine
 * started in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class charlietextedit3 : MonoBehaviour
{
    public TextMeshPro texty;
    public GameObject textbox;
    Renderer speechbubble;
    Renderer words;

    // Start is called before the first frame update
    void Start()
    {
        // The renderers are fetched below before they are used, since the coroutine waits a second
        // first.
        StartCoroutine(textTime());

        texty = GetComponent<TextMeshPro>();
        speechbubble = textbox.GetComponent<Renderer>();
        words = GetComponent<Renderer>();

        speechbubble.enabled = false;
        words.enabled = false;
    }

    IEnumerator textTime()
    {
        yield return new WaitForSeconds(1f);
        speechbubble.enabled = true;
        words.enabled = true;
        texty.text = "I know you always said to look for that one big, red tree, but...";
        yield return new WaitForSeconds(3f);

        texty.text = "I don't remember where it is.";
        // The second line shows from the 4 s mark, and both renderers go off at 6 s and stay off.
        yield return new WaitForSeconds(2f);

        speechbubble.enabled = false;
        words.enabled = false;

        yield return null;
    }
}
