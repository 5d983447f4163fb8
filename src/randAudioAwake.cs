/*
 * Plays one random clip on start, then after 4 s activates another object and 2 s later destroys
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class randAudioAwake : MonoBehaviour
{
    public AudioClip[] charlieRand;
    public GameObject charlieRando;
    public AudioSource m_AudioSource;
    public GameObject disRand;
    // Start is called before the first frame update
    void Start()
    {
        randoTime();
        StartCoroutine(byeCharlie());
    }
    void randoTime()
    {
        // The max is exclusive and the min is 1, so slot 0 is never picked: with 4 clips r is 1 to
        // 3, and the array needs at least two clips.
        int r = Random.Range(1, charlieRand.Length);
        m_AudioSource.clip = charlieRand[r];
        m_AudioSource.PlayOneShot(m_AudioSource.clip);
        // The swap moves the played clip into slot 0, where a later pick on this array cannot
        // land.
        charlieRand[r] = charlieRand[0];
        charlieRand[0] = m_AudioSource.clip;
    }//end randoTime

    IEnumerator byeCharlie()
    {
        yield return new WaitForSeconds(4f);
        disRand.SetActive(true);
        yield return new WaitForSeconds(2f);
        Destroy(gameObject);
    }
}
