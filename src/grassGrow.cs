using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class grassGrow : MonoBehaviour
{
    public float finalSize = 20;
    SphereCollider myCollider;
    // Start is called before the first frame update
    void Start()
    {
        // referencing the sphere collider of this object; we're effectively treating the sphere collider
        // as the "transform" component of the object to manipulate by chaning its radius size
        myCollider = GetComponent<SphereCollider>();
        // Always restarts at radius 1, whatever the scene value.
        myCollider.radius = 1f;

        StartCoroutine(expander());
    }

    IEnumerator expander()
    {
        // About a thousand frames, with t stepping by 0.001. Lerping from the current radius makes
        // it close on finalSize fast.
        for (float t = 0f; t <= 1f; t += .001f)
        {
            // expand the radius
            myCollider.radius = Mathf.Lerp(myCollider.radius, finalSize, t);
            yield return null;
        }
        // The object is destroyed once growth ends.
        Destroy(gameObject);
    }
}
