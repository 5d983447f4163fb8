/*
 * Tests the audio scripts by building just the objects each one needs and stepping the stub engine
 * frame by frame. Checks land just before and just after each expected change. The assertions read
 * what AudioSource recorded, the values the mixers hold and which objects are active.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

public class AudioTests : SceneTest
{
    [Fact]
    public void VoicePlaysAtStartAndTheCutsceneTakesOverAt182Seconds()
    {
        GameObject charlie = Make("charlie");
        audioAwake5 script = charlie.AddComponent<audioAwake5>();
        AudioSource source = script.AudioSource = charlie.AddComponent<AudioSource>();
        script.voice = new AudioClip { name = "voice" };
        script.cutscene = Make("cutscene");
        script.cutscene.SetActive(false);
        script.charloRen = Make("model");
        Renderer model = script.charloRen.AddComponent<Renderer>();
        script.speechor = Make("speech");
        // This first frame sends Start, so the voice must already be recorded exactly once at
        // volume 1.
        Engine.Frame();
        Assert.Equal(new[] { (script.voice, 1f) }, source.played);
        // Frames come every 1/64 s, so 181.9 and 182.1 fall on either side of the switch at 182
        // seconds.
        RunTo(181.9f);
        Assert.False(script.cutscene.activeSelf);
        Assert.True(model.enabled && script.speechor.activeSelf);
        RunTo(182.1f);
        Assert.True(script.cutscene.activeSelf);
        Assert.False(model.enabled || script.speechor.activeSelf);
        Assert.Single(source.played);
    }

    [Fact]
    public void RandomVoiceNeverPlaysSlotZeroAndSwapsItThereThenLeavesAtSixSeconds()
    {
        AudioClip first = new AudioClip { name = "first" };
        // The clip is picked at random, so twelve copies make it unlikely that a script which
        // could play slot zero passes by luck.
        randAudioAwake[] scripts = new randAudioAwake[12];
        GameObject disRand = Make("disRand");
        disRand.SetActive(false);
        for (int i = 0; i < scripts.Length; i++)
        {
            GameObject go = Make("random " + i);
            scripts[i] = go.AddComponent<randAudioAwake>();
            scripts[i].charlieRand = new[] { first, new AudioClip { name = "second" }, new AudioClip { name = "third" } };
            scripts[i].m_AudioSource = go.AddComponent<AudioSource>();
            scripts[i].disRand = disRand;
        }
        Engine.Frame();
        foreach (randAudioAwake script in scripts)
        {
            AudioClip played = Assert.Single(script.m_AudioSource.played).clip;
            Assert.NotSame(first, played);
            // The played clip must end up in slot zero, with the former first clip moved elsewhere
            // in the same array.
            Assert.Same(played, script.charlieRand[0]);
            Assert.Contains(first, script.charlieRand);
        }
        RunTo(3.9f);
        Assert.False(disRand.activeSelf);
        RunTo(4.1f);
        Assert.True(disRand.activeSelf);
        RunTo(5.9f);
        Assert.NotNull(GameObject.Find("random 0"));
        RunTo(6.1f);
        // Find skips objects the engine has removed, so null here means the script destroyed its
        // own object.
        Assert.Null(GameObject.Find("random 0"));
    }

    [Fact]
    public void EachSliderSetsItsOwnMixersParameter()
    {
        audioGame options = Make("options").AddComponent<audioGame>();
        options.audioMixer1 = new AudioMixer("Volume");
        options.audioMixer2 = new AudioMixer("Volume2");
        options.audioMixer3 = new AudioMixer("Volume3");
        options.SetVolume1(-10);
        options.SetVolume2(-20);
        options.SetVolume3(-30);
        Assert.True(options.audioMixer1.GetFloat("Volume", out float one));
        Assert.True(options.audioMixer2.GetFloat("Volume2", out float two));
        Assert.True(options.audioMixer3.GetFloat("Volume3", out float three));
        Assert.Equal((-10f, -20f, -30f), (one, two, three));
    }

    [Fact]
    public void FadeButtonFadesTheMusicOutThenStopsIt()
    {
        AudioSource music = Make("Music").AddComponent<AudioSource>();
        music.PlayOneShot(new AudioClip { name = "theme" });
        musicClass button = Make("button").AddComponent<musicClass>();
        button.secondsToFadeOut = 2;
        Engine.Frame();
        button.findAudio();
        RunTo(1);
        // With secondsToFadeOut 2, the volume one second in should be about half, within ±0.05 to
        // allow for frame steps.
        Assert.InRange(music.volume, 0.45f, 0.55f);
        Assert.True(music.isPlaying);
        RunTo(2.1f);
        Assert.Equal(0f, music.volume);
        Assert.False(music.isPlaying);
    }
}
