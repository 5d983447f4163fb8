/*
 * Tests AxeChop and the forest scripts that read it. Each test places the axe's point collider on
 * or away from the radius-1 root spheres, 100 units apart. Whole frames run so that trigger enter
 * and exit events fire. The colours, renderer visibility and the spawned grass grower are then
 * checked against the chop counters.
 */
using UnityEngine;
using Xunit;

public class ForestTests : SceneTest
{
    readonly GameObject axe;
    readonly AxeChop chop;
    readonly GameObject[] roots;

    /// <summary>
    /// The roots lie 100, 200 and 300 units along x and the axe rests at z = -50, so no contact
    /// exists until a test moves the axe.
    /// </summary>
    public ForestTests()
    {
        GameObject grass = Make("grassCollider 1");
        grass.AddComponent<SphereCollider>();
        grass.AddComponent<grassGrow>();
        Engine.Prefab(grass);
        axe = Make("axe", 0, 0, -50);
        axe.AddComponent<Collider>();
        chop = axe.AddComponent<AxeChop>();
        chop.grassCollider = grass;
        roots = new[] { Make("root1", 100, 0, 0), Make("root2", 200, 0, 0), Make("root3", 300, 0, 0) };
        foreach (GameObject root in roots)
            root.AddComponent<SphereCollider>().radius = 1;
    }

    /// <summary>
    /// Holds the axe on the target for the given frames and then moves it away. The extra frame
    /// delivers OnTriggerExit, which clears getIsHit.
    /// </summary>
    void Chop(GameObject target, int frames = 1)
    {
        axe.transform.position = target.transform.position;
        for (int i = 0; i < frames; i++)
            Engine.Frame();
        axe.transform.position = new Vector3(0, 0, -50);
        Engine.Frame();
    }

    [Fact]
    public void AxeCountsOnlyTheRootItTouchesWhileTouching()
    {
        axe.transform.position = roots[1].transform.position;
        // A full second on root2 still counts one chop, because OnTriggerEnter fires only when
        // contact begins.
        Engine.Run(1);
        Assert.True(chop.getIsHit());
        Assert.Equal((0, 1, 0, 1), (chop.root1, chop.root2, chop.root3, chop.leafCounter));
        axe.transform.position = new Vector3(0, 0, -50);
        Engine.Frame();
        Assert.False(chop.getIsHit());
        // The stone has no collider, so touching it sends no trigger and every count stays the
        // same.
        Chop(Make("stone", 0, 0, 50));
        Assert.Equal((0, 1, 0, 1), (chop.root1, chop.root2, chop.root3, chop.leafCounter));
    }

    [Fact]
    public void BushGrassAndGroundTintOnlyWhileTheAxeTouchesARoot()
    {
        Renderer bush = Make("bush").AddComponent<Renderer>();
        bush.gameObject.AddComponent<colorChange>().bS = chop;
        Renderer grass = Make("grass").AddComponent<Renderer>();
        grass.gameObject.AddComponent<grassColor>().bS = chop;
        Renderer ground = Make("ground").AddComponent<Renderer>();
        ground.gameObject.AddComponent<groundChanger>().bS = chop;
        Engine.Run(1);
        Assert.Equal(new Color(1, 1, 1), bush.material.color);
        Chop(roots[2], 10);
        Engine.Run(1);
        Assert.Equal(0.1f, bush.material.color.r, 4);
        Assert.Equal(0.025f, bush.material.color.g, 4);
        Assert.Equal(0.028f, grass.material.color.g, 4);
        Assert.Equal(0.003f, ground.material.color.r, 4);
        Assert.Equal(0.0025f, ground.material.color.g, 4);
    }

    [Fact]
    public void LeavesShowAboveLeavesOnAndTurnToTheirColourAboveColorTime()
    {
        Color green = new Color(0, 1, 0), red = new Color(1, 0, 0);
        leafColor leaves = Make("leaves").AddComponent<leafColor>();
        Renderer leavesRenderer = leaves.gameObject.AddComponent<Renderer>();
        (leaves.bS, leaves.colorStart, leaves.leafColors, leaves.leavesOn, leaves.colorTime) = (chop, green, red, 0, 1);
        leafColor1 leaves1 = Make("leaves 1").AddComponent<leafColor1>();
        Renderer leaves1Renderer = leaves1.gameObject.AddComponent<Renderer>();
        (leaves1.bS, leaves1.leavesOn, leaves1.colorTime) = (chop, 0, 0);
        // The leaves start hidden, because leafCounter 0 is not above leavesOn 0. The first chop
        // then shows them still white.
        Engine.Frame();
        Assert.False(leavesRenderer.enabled);
        Chop(roots[1]);
        Engine.Run(5);
        Assert.True(leavesRenderer.enabled);
        Assert.Equal(new Color(1, 1, 1), leavesRenderer.material.color);
        Chop(roots[1]);
        // The fade has begun, so Update starts no second one.
        Assert.True(leaves.leafchanged);
        Engine.Run(5);
        Assert.Equal(1f, leavesRenderer.material.color.r, 4);
        Assert.Equal(0f, leavesRenderer.material.color.g, 4);
        Assert.False(leaves1Renderer.enabled);
    }

    [Fact]
    public void ChopSpawnsAGrowingGrassColliderThatShowsOnlyTheGrassInReach()
    {
        Material clear = new Material(), opaque = new Material();
        grassRend[] grass = { Make("near", 110, 0, 0).AddComponent<grassRend>(), Make("far", 150, 0, 0).AddComponent<grassRend>() };
        foreach (grassRend tuft in grass)
        {
            tuft.gameObject.AddComponent<Renderer>();
            tuft.gameObject.AddComponent<Collider>();
            (tuft.bS, tuft.clear, tuft.opaque) = (chop, clear, opaque);
        }
        // Two point colliders at the same spot overlap (distance 0 ≤ 0), so AxeChop hears of the
        // far tuft. It ignores the name, though, and the tuft must stay hidden.
        Chop(grass[1].gameObject);
        Chop(roots[0]);
        // The clone spawns at root1, (100,0,0). The near tuft is 10 units away and the far one 50,
        // so a sphere that grows to radius 20 reaches only the near one.
        SphereCollider grower = GameObject.Find("grassCollider 1(Clone)").GetComponent<SphereCollider>();
        Assert.Equal(roots[0].transform.position, grower.transform.position);
        // Right after the spawn the sphere has not reached 10 units, so the near tuft is still
        // hidden.
        Assert.False(grass[0].rend.enabled);
        Engine.Frame();
        Assert.InRange(grower.radius, 1.01f, 20f);
        Engine.Run(5);
        Assert.Equal(20f, grower.radius, 3);
        Assert.True(grass[0].rend.enabled);
        Assert.Same(opaque, grass[0].rend.material);
        Assert.False(grass[1].rend.enabled);
        Assert.Same(clear, grass[1].rend.material);
        // Twelve more seconds, 17 after the spawn, and the grower must have been destroyed and
        // dropped from the scene.
        Engine.Run(12);
        Assert.Null(GameObject.Find("grassCollider 1(Clone)"));
    }
}
