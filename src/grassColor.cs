using UnityEngine;

/// <summary>
/// Tints once per frame while bS reports a hit, so the speed of the change depends on frame rate.
/// </summary>
public class grassColor : MonoBehaviour
{
    public Color altColor = Color.clear;
    public Renderer rend;
    public AxeChop bS;

    // Start is called before the first frame update
    void Start()
    {
        //set up Renderer
        rend = GetComponent<Renderer>();

    }

    // Update is called once per frame
    void Update()
    {
        // when Axe hits trees in the forest (only these):
        if (bS.getIsHit() == true)
        {
            // for this trigger object, incriment these values in order to color change effect
            altColor.g += .0028f;
            // Starting from clear, green passes 1 after about 358 hit frames, while red hardly
            // moves.
            altColor.r += .000001f;
            altColor.a = 255f;
            // and apply the changes to the object
            rend.material.color = altColor;
        }
    }
}
