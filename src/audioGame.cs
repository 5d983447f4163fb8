/*
 * Sets the volume of three mixers, each through its own exposed parameter name, passing the float
 * on unchanged.
 */
using UnityEngine;

public class audioGame : MonoBehaviour
{
    public UnityEngine.Audio.AudioMixer audioMixer1;
    public UnityEngine.Audio.AudioMixer audioMixer2;
    public UnityEngine.Audio.AudioMixer audioMixer3;

    public void SetVolume1(float volume)
    {
        // These names must match the parameters each mixer exposes.
        audioMixer1.SetFloat("Volume", volume);
    }
    public void SetVolume2(float volume)
    {
        audioMixer2.SetFloat("Volume2", volume);
    }
    public void SetVolume3(float volume)
    {
        audioMixer3.SetFloat("Volume3", volume);
    }
}
