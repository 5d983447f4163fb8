/*
 * Hides a speech bubble and its text at start, then shows them after one second and changes the
 * line twice on a timer, leaving the bubble visible at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class charlietextEdit2 : MonoBehaviour
{
    public TextMeshPro texty;
    public GameObject textbox;
    Renderer speechbubble;
    Renderer words;
    // Start is called before the first frame update
    void Start()
    {

        StartCoroutine(textTime());

        texty = GetComponent<TextMeshPro>();
        speechbubble = textbox.GetComponent<Renderer>();
        words = GetComponent<Renderer>();

        // Both renderers stay hidden until the coroutine's one second wait ends.
        speechbubble.enabled = false;
        words.enabled = false;
    }

    IEnumerator textTime()
    {
        yield return new WaitForSeconds(1f);
        speechbubble.enabled = true;
        words.enabled = true;
        texty.text = "What the hell was I thinking?";
        // Lines appear at 1, 4 and 8 seconds.
        yield return new WaitForSeconds(3f);
        texty.text = "I should have just said no";
        yield return new WaitForSeconds(4f);

        texty.text = "But you...";

        yield return null;
    }
}
