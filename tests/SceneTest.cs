using TMPro;
using UnityEngine;
using Xunit;

// The engine's scene and clock are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
    }

    protected static void RunTo(float time)
    {
        Engine.Run(time - Time.time);
    }

    protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    // A text object as the speech scripts expect it: a TextMeshPro and a Renderer beside the script.
    protected static T Speaker<T>() where T : MonoBehaviour, new()
    {
        GameObject go = Make("words");
        go.AddComponent<TextMeshPro>();
        go.AddComponent<Renderer>();
        return go.AddComponent<T>();
    }
}
