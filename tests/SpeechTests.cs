/*
 * Checks the timed speech scripts, each attached to a text object built by Speaker, by advancing
 * the clock to just before and just after each expected moment. The tests compare the shown text
 * and whether both the bubble renderer and the text renderer are enabled. The spawner test
 * collects Engine.Log messages instead, to see which clones were made and what each one says.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

public class SpeechTests : SceneTest
{
    [Fact]
    public void MonologueChangesLinesOnTimeAndKeepsTheLast()
    {
        TextMeshPro first = Speaker<textEdit>().GetComponent<TextMeshPro>();
        TextMeshPro second = Speaker<charlietextEdit1>().GetComponent<TextMeshPro>();
        // Because previous starts as null, the first pass expects no text before 3 s. Each later
        // switch time must change the first speaker's text, and the second speaker must match it.
        string previous = null;
        foreach (float time in new float[] { 3, 5, 9, 11, 14, 17, 20, 24, 26, 29 })
        {
            RunTo(time - 0.1f);
            Assert.Equal(previous, first.text);
            RunTo(time + 0.1f);
            Assert.NotEqual(previous, first.text);
            Assert.Equal(first.text, second.text);
            previous = first.text;
        }
        // By 60 s the first speaker shows its closing line, while the second still shows what both
        // showed after 29 s.
        RunTo(60);
        Assert.Equal("It just feels ... different now.", first.text);
        Assert.Equal(previous, second.text);
    }

    [Fact]
    public void SecondBubbleShowsAtOneSecondAndKeepsItsLastLine()
    {
        charlietextEdit2 script = Speaker<charlietextEdit2>();
        Renderer bubble = Make("bubble").AddComponent<Renderer>();
        script.textbox = bubble.gameObject;
        Renderer words = script.GetComponent<Renderer>();
        RunTo(0.9f);
        // Before 1 s both the bubble and the words are hidden. By 1.1 s both are shown with the
        // opening line.
        Assert.False(bubble.enabled || words.enabled);
        RunTo(1.1f);
        Assert.True(bubble.enabled && words.enabled);
        Assert.Equal("What the hell was I thinking?", script.texty.text);
        RunTo(4.1f);
        Assert.Equal("I should have just said no", script.texty.text);
        // At 30 s the bubble is still shown and keeps its last line.
        RunTo(30);
        Assert.True(bubble.enabled && words.enabled);
        Assert.Equal("But you...", script.texty.text);
    }

    [Fact]
    public void ThirdBubbleShowsFromOneSecondAndHidesAtSix()
    {
        charlietextedit3 script = Speaker<charlietextedit3>();
        Renderer bubble = Make("bubble").AddComponent<Renderer>();
        script.textbox = bubble.gameObject;
        Renderer words = script.GetComponent<Renderer>();
        // The bubble is hidden before 1 s, shown through 5.9 s, and hidden again by 6.1 s.
        RunTo(0.9f);
        Assert.False(bubble.enabled || words.enabled);
        RunTo(4.1f);
        Assert.True(bubble.enabled && words.enabled);
        Assert.Equal("I don't remember where it is.", script.texty.text);
        RunTo(5.9f);
        Assert.True(bubble.enabled && words.enabled);
        RunTo(6.1f);
        Assert.False(bubble.enabled || words.enabled);
    }

    [Fact]
    public void WholeScriptShowsItsBubbleOnlyInItsSpans()
    {
        charlietextedit5 script = Speaker<charlietextedit5>();
        Renderer bubble = Make("bubble").AddComponent<Renderer>();
        script.textbox = bubble.gameObject;
        Renderer words = script.GetComponent<Renderer>();
        // For each span, the bubble must be hidden 0.1 s before the start, shown 0.1 s after it,
        // and still shown 0.1 s before the end. For example, (42, 56) is checked at 41.9, 42.1 and
        // 55.9 s.
        foreach ((float from, float to) in new (float, float)[] { (3, 29), (42, 56), (60, 69), (76, 92), (93, 107), (112, 129), (130, 190) })
        {
            RunTo(from - 0.1f);
            Assert.False(bubble.enabled || words.enabled, $"shown before {from} s");
            RunTo(from + 0.1f);
            Assert.True(bubble.enabled && words.enabled, $"hidden at {from} s");
            RunTo(to - 0.1f);
            Assert.True(bubble.enabled && words.enabled, $"hidden before {to} s");
        }
        // This is the text at 189.9 s, just before the last span ends. By 250 s everything is
        // hidden again.
        Assert.Equal("And I hope, wherever you are, is somewhere wonderful.", script.texty.text);
        RunTo(250);
        Assert.False(bubble.enabled || words.enabled);
    }

    [Fact]
    public void SpawnerMakesThreeBubblesThatStay()
    {
        GameObject prefab = Make("bubble");
        GameObject text = Make("text");
        text.AddComponent<TextMeshPro>();
        text.transform.parent = prefab.transform;
        Engine.Prefab(prefab);
        textEdit2 spawner = Make("spawner").AddComponent<textEdit2>();
        spawner.textBox = prefab;
        // The bench sits at (3, 7, 4), yet the expected log places each clone at (3.0, 2.0, 4.0):
        // x and z match the bench, but y does not.
        spawner.spawnPos = Make("bench", 3, 7, 4).transform;
        List<string> seen = new List<string>();
        Engine.Log = seen.Add;
        string spawned = "bubble(Clone) spawned at (3.0, 2.0, 4.0)";
        RunTo(0.9f);
        Assert.Empty(seen);
        RunTo(1.1f);
        // Each spawn time logs two messages, the clone and then its line, so GetRange(2, 2) and
        // GetRange(4, 2) pick the second and third pairs.
        Assert.Equal(new[] { spawned, "text says \"What the hell was I thinking?\"" }, seen);
        RunTo(5.1f);
        Assert.Equal(new[] { spawned, "text says \"I should have just said no.\"" }, seen.GetRange(2, 2));
        RunTo(7.1f);
        Assert.Equal(new[] { spawned, "text says \"But you...\"" }, seen.GetRange(4, 2));
        RunTo(20);
        // Six messages at 20 s means no bubbles beyond the three.
        Assert.Equal(6, seen.Count);
        GameObject firstClone = GameObject.Find("bubble(Clone)");
        // The clone returned by Find carries the first line, while the prefab's own text stays
        // null, so lines are written only to clones.
        Assert.Equal("What the hell was I thinking?", firstClone.transform.GetChild(0).GetComponent<TextMeshPro>().text);
        Assert.Null(prefab.transform.GetChild(0).GetComponent<TextMeshPro>().text);
    }
}
