using UnityEngine;

/// <summary>
/// The axe. It chops the roots of the three trees in the forest (objects named "root1", "root2"
/// and "root3") and nothing else: each chop counts on that root and on leafCounter, and spawns the
/// grass collider at the root. getIsHit() is true while the axe touches a root.
/// </summary>
public class AxeChop : MonoBehaviour
{
    public GameObject grassCollider;
    public int root1;
    public int root2;
    public int root3;
    public int leafCounter;
    private bool isHit;

    public bool getIsHit()
    {
        return isHit;
    }

    private void OnTriggerEnter(Collider other)
    {
        string root = other.gameObject.name;
        if (root == "root1")
            root1 += 1;
        else if (root == "root2")
            root2 += 1;
        else if (root == "root3")
            root3 += 1;
        else
            return;
        leafCounter += 1;
        isHit = true;
        // grassRend lets the grass through when this copy's collider reaches it
        Instantiate(grassCollider, other.transform.position, Quaternion.identity);
    }

    private void OnTriggerExit(Collider other)
    {
        string root = other.gameObject.name;
        if (root == "root1" || root == "root2" || root == "root3")
            isHit = false;
    }
}
