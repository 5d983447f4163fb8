/*
 * Fades out and then stops the AudioSource on the object named "Music" whenever findAudio is
 * called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class musicClass : MonoBehaviour
{
    public int secondsToFadeOut = 5;

    public void findAudio()
    {
        StartCoroutine(findAudioAndFadeOut());
    }

    IEnumerator findAudioAndFadeOut()
    {
        AudioSource audioMusic = GameObject.Find("Music").GetComponent<AudioSource>();

        while (audioMusic.volume > .01f)
        {
            // Each frame drops the volume by deltaTime / secondsToFadeOut, so with 5, a volume of
            // 1 falls below 0.01 in just under 5 s.
            audioMusic.volume -= Time.deltaTime / secondsToFadeOut;
            yield return null;
        }
        audioMusic.volume = 0;
        audioMusic.Stop();
        StopCoroutine(findAudioAndFadeOut());

    }
}
