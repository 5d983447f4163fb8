using UnityEngine;

public class bigColorChange : MonoBehaviour
{
    public Color altColor2;
    public Renderer rend;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();

    }

    // Update is called once per frame
    void Update()
    {
        // Each G press sets this renderer's own material instance to altColor2.
        if (Input.GetKeyDown(KeyCode.G))
        {
            rend.material.color = altColor2;
        }
    }
}
