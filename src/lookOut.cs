using UnityEngine;

public class lookOut : MonoBehaviour
{
    public Camera cam;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns this object's forward axis toward the camera every frame.
        transform.LookAt(cam.transform);
    }
}
