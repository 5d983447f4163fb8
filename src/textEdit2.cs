/*
 * Spawns a fresh copy of a text box prefab for each of three lines, places it at spawnPos's x and
 * z with a fixed height and rotation, and writes the line into the copy's first child.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class textEdit2 : MonoBehaviour
{
    public GameObject textBox;
    public Transform spawnPos;
    GameObject currentTextBox;
    TextMeshPro currentText;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(textTime2());
    }

    IEnumerator textTime2()
    {
        yield return new WaitForSeconds(1f);
        // The height is fixed at 2 whatever spawnPos's y is, and the prefab's first child must
        // hold a TextMeshPro.
        currentTextBox = Instantiate(textBox, new Vector3(spawnPos.position.x, 2f, spawnPos.position.z), Quaternion.Euler(20,131,90));
        currentText = currentTextBox.transform.GetChild(0).GetComponent<TextMeshPro>();
        currentText.text = "What the hell was I thinking?";
        yield return new WaitForSeconds(4f);
        // Earlier copies are not removed, only the fields move on to the new one, and the lines
        // appear at 1, 5 and 7 s.
        currentTextBox = Instantiate(textBox, new Vector3(spawnPos.position.x, 2f, spawnPos.position.z), Quaternion.Euler(20, 131, 90));
        currentText = currentTextBox.transform.GetChild(0).GetComponent<TextMeshPro>();
        currentText.text = "I should have just said no.";
        yield return new WaitForSeconds(2f);
        currentTextBox = Instantiate(textBox, new Vector3(spawnPos.position.x, 2f, spawnPos.position.z), Quaternion.Euler(20, 131, 90));
        currentText = currentTextBox.transform.GetChild(0).GetComponent<TextMeshPro>();
        currentText.text = "But you...";
        yield return null;
    }
}
