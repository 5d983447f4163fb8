using UnityEngine;

public class groundChanger : MonoBehaviour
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
        if (bS.getIsHit() == true)
        {
            // Starting from clear, red reaches 1 after about 3334 hit frames and green after 4000.
            altColor.g += .00025f;
            altColor.r += .0003f;
            altColor.a = 255f;
            rend.material.color = altColor;
        }
    }
}
