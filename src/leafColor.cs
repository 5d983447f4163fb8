using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows this mesh once bS.leafCounter exceeds leavesOn, and fades its colour once it exceeds
/// colorTime. Both tests are strict greater-than.
/// </summary>
public class leafColor : MonoBehaviour
{
    public AxeChop bS;
    public Color colorStart;
    public Color leafColors;
    private float startTime;
    public int leavesOn;
    public int colorTime;
    private Renderer rend;
    public bool leafchanged; // bool to check and make sure the lerp doesn't fire a second time

    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
        rend.enabled = false;

        startTime = Time.time;

        leafchanged = false;

    }

    IEnumerator changeyTime()
    {
        // Set before the first step, so Update starts no second fade.
        leafchanged = true;
        // Steps of 0.01 take about 100 frames, so the fade length follows frame rate.
        for (float t = 0; t <= 1; t += .01f)
        {
            rend.material.color = Color.Lerp(colorStart, leafColors, t);
            yield return null;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // once the counter passes leavesOn, show the mesh
        if (bS.leafCounter > leavesOn)
            rend.enabled = true;
        // once the counter passes colorTime, start lerping
        if (bS.leafCounter > colorTime)
            if (leafchanged == false)
                StartCoroutine(changeyTime());
    }
}
