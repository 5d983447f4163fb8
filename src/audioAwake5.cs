/*
 * Plays a voice clip once on start and, 182 seconds later, activates the cutscene object, hides a
 * renderer and deactivates the speech object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class audioAwake5 : MonoBehaviour
{
    public AudioSource AudioSource;
    public AudioClip voice;
    public GameObject charlie5;
    public GameObject cutscene;
    public Renderer charlo;
    public GameObject charloRen;
    public GameObject speechor;

    // Start is called before the first frame update
    void Start()
    {
        AudioSource.PlayOneShot(voice, 1f);
        StartCoroutine(byeCharlie());
        charlo = charloRen.GetComponent<Renderer>();
    }

    /// <summary>
    /// charlo is set in Start after this coroutine starts, but the 182 second wait runs first, so
    /// the reference is ready before use.
    /// </summary>
    IEnumerator byeCharlie()
    {
        yield return new WaitForSeconds(182f);
        cutscene.SetActive(true);
        charlo.enabled = false;
        speechor.SetActive(false);
    }
}
