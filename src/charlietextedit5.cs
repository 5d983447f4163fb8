/*
 * Plays a long monologue in one speech bubble by switching the bubble and text renderers on and
 * off and swapping the text on a chain of waits. Start hides both renderers and starts the
 * coroutine, whose first wait lets the renderer lookups finish before any use. Each block shows
 * the pair, walks through its lines, then hides it, and the pause before the next block sets when
 * that block appears. Only elapsed time drives it, so block timings do not depend on where the
 * player is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class charlietextedit5 : MonoBehaviour
{
    public TextMeshPro texty;
    public GameObject textbox;
    Renderer speechbubble;
    Renderer words;

    // Start is called before the first frame update
    void Start()
    {

        // StartCoroutine runs the coroutine only up to its first 3 s wait, so the lookups below
        // finish before the renderers are touched.
        StartCoroutine(textTime());

        texty = GetComponent<TextMeshPro>();
        speechbubble = textbox.GetComponent<Renderer>();
        words = GetComponent<Renderer>();

        // Keeping both off means nothing shows before the 3 s mark.
        speechbubble.enabled = false;
        words.enabled = false;
    }

    /// <summary>
    /// Changing any one duration shifts every later line and block by the same amount; making the
    /// 13 s gap 10 s, for example, moves the second block from 42 s to 39 s.
    /// </summary>
    IEnumerator textTime()
    {
        // each wait adds on to the waits above it

        // Text will first appear at 3 sec mark
        yield return new WaitForSeconds(3f);
        // Both renderers must be switched on together, since Start disabled the bubble and the
        // text separately.
        speechbubble.enabled = true;
        words.enabled = true;
        texty.text = "I can hardly remember my way here anymore.";
        // The first block runs from 3 s to 29 s, with lines changing at 8, 11, 15, 17, 19, 22 and
        // 25 s.
        yield return new WaitForSeconds(5f);
        texty.text = "And something feels just … different.";
        yield return new WaitForSeconds(3f);
        texty.text = "Colder, maybe?";
        yield return new WaitForSeconds(4f);
        texty.text = "Probably not.";
        yield return new WaitForSeconds(2f);
        texty.text = "I don't know.";
        yield return new WaitForSeconds(2f);
        texty.text = "You always said that this side of the mountain doesn’t get enough sunlight";
        yield return new WaitForSeconds(3f);
        texty.text = "and that’s where there’s not much growing here, but...";
        yield return new WaitForSeconds(3f);
        texty.text = "... it just feels darker and colder than I remember.";
        yield return new WaitForSeconds(4f);

        // Hidden at 29 s, so with the 13 s gap the second block opens at 42 s.
        speechbubble.enabled = false;
        words.enabled = false;
        yield return new WaitForSeconds(13f); //first text box of memory set 2 next to desert
        speechbubble.enabled = true;
        words.enabled = true;
        // Lines change at 45, 48, 50, 52, 54 and 55 s, and the block closes at 56 s.
        texty.text = "I remember when we hiked here after my 17th birthday party";
        yield return new WaitForSeconds(3f);
        texty.text = "and thought we were ~so cool~ for tricking our parents.";
        yield return new WaitForSeconds(3f);
        texty.text = "Nothing says “so cool” like";
        yield return new WaitForSeconds(2f);
        texty.text = "spilling a bunch of wine cooler all over yourself and";
        yield return new WaitForSeconds(2f);
        texty.text = "getting harassed by bees all day.";
        yield return new WaitForSeconds(2f);
        texty.text = "Am I right?";
        yield return new WaitForSeconds(1f);
        texty.text = "It was still fun.";
        yield return new WaitForSeconds(1f);

        // Each block ends with this same pair of switches, so the bubble and its text always
        // disappear together.
        speechbubble.enabled = false;
        words.enabled = false;
        yield return new WaitForSeconds(4f); //second text box of memory set 2 usually by next tree
        speechbubble.enabled = true; //now should be the 2nd text box
        words.enabled = true;
        // Shown at 60 s after the 4 s gap, with lines at 64 and 67 s, and hidden at 69 s.
        texty.text = "And that other time when you were just so convinced you could climb the big tree.";
        yield return new WaitForSeconds(4f);
        texty.text = "How many stitches was that?";
        yield return new WaitForSeconds(3f);
        texty.text = "We had a lot of good times here.";
        yield return new WaitForSeconds(2f);

        speechbubble.enabled = false; //now the 2nd text box doesnt exist anymore
        words.enabled = false;
        yield return new WaitForSeconds(7f); //third text box of memory set 2 by bench path
        speechbubble.enabled = true; //3rd text box
        words.enabled = true;
        // Opens at 76 s, and the lines that follow come at 79, 81, 84, 87, 89 and 91 s.
        texty.text = "I remember when there weren't even really stairs here yet.";
        yield return new WaitForSeconds(3f);
        texty.text = "There was just a path, and";
        yield return new WaitForSeconds(2f);
        texty.text = "It wasn't doing much to help anyone get much of anywhere.";
        yield return new WaitForSeconds(3f);
        texty.text = "But look at it now!";
        yield return new WaitForSeconds(3f);
        texty.text = "It feels surreal that they've started putting some money";
        yield return new WaitForSeconds(2f);
        texty.text = "into this place and it's ... you know";
        yield return new WaitForSeconds(2f);
        texty.text = " ...kept up.";
        yield return new WaitForSeconds(1f);
        // A one second hide at 92 s splits this stretch into two visible blocks, the second
        // opening at 93 s.
        speechbubble.enabled = false;
        words.enabled = false;
        yield return new WaitForSeconds(1f);
        speechbubble.enabled = true;
        words.enabled = true;
        // Later lines come at 96, 98, 100, 102 and 105 s, and the block is hidden at 107 s.
        texty.text = "I know last year you said you didn’t like it";
        yield return new WaitForSeconds(3f);
        texty.text = "you liked your nature “au naturale,”";
        yield return new WaitForSeconds(2f);
        texty.text = "and that the only reason anyone started keeping it up";
        yield return new WaitForSeconds(2f);
        texty.text = "was to charge admission.";
        yield return new WaitForSeconds(2f);
        texty.text = "Thank god you were wrong and they haven’t started doing that,";
        yield return new WaitForSeconds(3f);
        texty.text = "but it’s nice to see this place getting some care.";
        yield return new WaitForSeconds(2f);
        speechbubble.enabled = false;
        words.enabled = false;

        yield return new WaitForSeconds(5f); //text box near end usually before end colider
        speechbubble.enabled = true; //should now be 6th (historically labled 5th)
        words.enabled = true;
        // Opens at 112 s, with lines at 116, 121 and 126 s, and is hidden at 129 s.
        texty.text = "I've thought a lot about what happened last year.";
        yield return new WaitForSeconds(4f);
        texty.text = "I've tried to talk about it, but I'm not really making much ground.";
        yield return new WaitForSeconds(5f);
        texty.text = "I just don't understand how one small root, or vine, or whatever it was";
        yield return new WaitForSeconds(5f);
        texty.text = "was enough to cause ...this.";
        yield return new WaitForSeconds(3f);

        speechbubble.enabled = false; //6th(5) gone
        words.enabled = false;

        yield return new WaitForSeconds(1f); //same ooc spot, final text box
        speechbubble.enabled = true; //should now be 7th (historically labled 6th)
        words.enabled = true;
        // Opens at 130 s and runs the longest block, with lines at 135, 139, 142, 145, 150, 154,
        // 158, 160, 163, 166, 168, 172, 174, 178, 183 and 187 s.
        texty.text = "That argument didn't need to happen.";
        yield return new WaitForSeconds(5f);
        texty.text = "I feel an unshakable guilt every day.";
        yield return new WaitForSeconds(4f);
        texty.text = "Every day I can hear you yelling,";
        yield return new WaitForSeconds(3f);
        texty.text = "Well then FINE! I'm hiking back on my own.";
        yield return new WaitForSeconds(3f);
        texty.text = "And every day I want to go after you.";
        yield return new WaitForSeconds(5f);
        texty.text = "But, I can't.";
        yield return new WaitForSeconds(4f);
        texty.text = "I came here today because I thought I might feel closer to you.";
        yield return new WaitForSeconds(4f);
        texty.text = "Sneaking up to the overlook felt like";
        yield return new WaitForSeconds(2f);
        texty.text = "the kind of mildly irresponsible thing you'd appreciate.";
        yield return new WaitForSeconds(3f);
        texty.text = "You probably would have laughed at me getting lost a couple of times...";
        yield return new WaitForSeconds(3f);
        texty.text = "but I figured it out.";
        yield return new WaitForSeconds(2f);
        texty.text = "I guess I didn't need to know the way when you were around.";
        yield return new WaitForSeconds(4f);
        texty.text = "I'm trying to move on,";
        yield return new WaitForSeconds(2f);
        texty.text = "but I've gotten lost a couple of times trying to do that, too.";
        yield return new WaitForSeconds(4f);
        texty.text = "I know you loved this place and dreamed of building a small, hidden cabin here.";
        yield return new WaitForSeconds(5f);
        texty.text = "I hope you agree it's a good place for rest,";
        yield return new WaitForSeconds(4f);
        texty.text = "And I hope, wherever you are, is somewhere wonderful.";
        yield return new WaitForSeconds(3f);

        // Everything is hidden at 190 s and stays hidden, and the trailing frame yield only ends
        // the coroutine.
        speechbubble.enabled = false; //whatever the last text box was.... that 7th (label 6th) box goes bye
        words.enabled = false;
        yield return null;
    }
}
