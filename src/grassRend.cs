using UnityEngine;

public class grassRend : MonoBehaviour
{
    /// <summary>
    /// True once the opaque material is applied, so later hits leave the material alone.
    /// </summary>
    private bool opaqueApplied;
    public Renderer rend;
    public AxeChop bS;
    public Material clear;
    public Material opaque;

    // Start is called before the first frame update
    void Start()
    {
        // only the first collision renders grass
        opaqueApplied = false;
        rend = GetComponent<Renderer>();
        rend.enabled = false;
        // start with the clear material while the Renderer is off
        rend.material = clear;

    }

    private void OnTriggerEnter(Collider trigger) //if there's a collision with this object...
    {
        // only a grass collider spawned from a chopped tree lets the grass through
        if (trigger.gameObject.name == "grassCollider 1(Clone)")
        {
            // The name test is exact, including the "(Clone)" suffix Unity adds to instantiated
            // copies. Renaming the prefab stops grass from showing.
            rend.enabled = true;
            // switch to the opaque material once per grass object
            if (opaqueApplied == false)
            {
                rend.material = opaque;
                opaqueApplied = true;
            }
        }
    }
}
