using UnityEngine;

public class colorChange : MonoBehaviour
{
    public Color altColor = Color.clear;
    public Renderer rend;
    public AxeChop bS;

    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Adds per frame, not per second, so the rate follows frame rate. Starting from clear, red
        // reaches 1 after 100 hit frames.
        if (bS.getIsHit() == true)
        {
            altColor.g += .0025f;
            altColor.r += .01f;
            altColor.a = 255f;
            rend.material.color = altColor;
        }
    }
}
