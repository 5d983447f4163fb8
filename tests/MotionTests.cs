/*
 * Checks the movement and colour scripts by attaching each one to objects built with Make and
 * stepping the engine one frame or a set number of seconds at a time. Each test then reads back a
 * colour, an orientation, an agent destination, a target or a waypoint index. Because the
 * SceneTest constructor resets the engine, every test starts from an empty scene at time zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class MotionTests : SceneTest
{
    [Fact]
    public void PressingGTurnsTheBigTreeToItsColour()
    {
        Renderer tree = Make("big tree").AddComponent<Renderer>();
        tree.gameObject.AddComponent<bigColorChange>().altColor2 = new Color(1, 0, 0);
        Engine.Frame();
        // Before G is pressed, the tree keeps white (1, 1, 1). After the press and one more frame,
        // it takes altColor2.
        Assert.Equal(new Color(1, 1, 1), tree.material.color);
        Engine.Press(KeyCode.G);
        Engine.Frame();
        Assert.Equal(new Color(1, 0, 0), tree.material.color);
    }

    [Fact]
    public void SignTurnsTowardTheCameraEveryFrame()
    {
        Camera cam = Make("camera", 10, 0, 0).AddComponent<Camera>();
        GameObject sign = Make("sign");
        sign.AddComponent<lookOut>().cam = cam;
        Engine.Frame();
        // With the camera at (10, 0, 0) and the sign at the origin, the sign faces +x. Moving the
        // camera to (0, 0, -5) should turn it to face -z on the next frame.
        Assert.Equal(new Vector3(1, 0, 0), sign.transform.forward);
        cam.transform.position = new Vector3(0, 0, -5);
        Engine.Frame();
        Assert.Equal(new Vector3(0, 0, -1), sign.transform.forward);
    }

    [Fact]
    public void NavAgentGetsANewPointInThePark()
    {
        GameObject deer = Make("deer", 600, 0, 0);
        NavMeshAgent agent = deer.AddComponent<NavMeshAgent>();
        deer.AddComponent<moveNav>();
        // Each of the 20 rounds checks that the new destination lies inside the asserted box with
        // y at 0. It then checks that the destination holds for another frame. Moving the deer
        // onto the target sets up the next round.
        for (int i = 0; i < 20; i++)
        {
            Engine.Frame();
            Vector3 target = agent.destination;
            Assert.InRange(target.x, 539, 1751);
            Assert.Equal(0, target.y);
            Assert.InRange(target.z, -605, 824);
            Engine.Frame();
            Assert.Equal(target, agent.destination);
            deer.transform.position = target;
        }
    }

    [Fact]
    public void WandererWalksToATargetInRangeAndWaitsBeforeTheNext()
    {
        GameObject rabbit = Make("rabbit", 5, 5, 5);
        moveTime wander = rabbit.AddComponent<moveTime>();
        (wander.maxRangeX, wander.maxRangeY, wander.maxRangeZ, wander.speed, wander.waitTime) = (1, 2, 3, 0.5f, 3);
        Engine.Frame();
        Vector3 target = wander.targetPos;
        // The target must stay within the configured range of the start point: x 5±1 gives 4 to 6,
        // y 5±2 gives 3 to 7, and z 5±3 gives 2 to 8.
        Assert.InRange(target.x, 4, 6);
        Assert.InRange(target.y, 3, 7);
        Assert.InRange(target.z, 2, 8);
        Assert.Equal((target - new Vector3(5, 5, 5)).normalized, rabbit.transform.forward);
        // The rabbit is expected to reach the target by 2.5 s, keep that target through 4.9 s and
        // pick a new one by 5.5 s.
        RunTo(2.5f);
        Assert.Equal(target, rabbit.transform.position);
        RunTo(4.9f);
        Assert.Equal(target, wander.targetPos);
        RunTo(5.5f);
        Assert.NotEqual(target, wander.targetPos);
    }

    [Fact]
    public void WalkerVisitsItsWaypointsInOrderAndStandsWhenStopped()
    {
        GameObject fox = Make("fox");
        wayPointer walk = fox.AddComponent<wayPointer>();
        walk.waypoints = new[] { Make("a", 0, 0, 5).transform, Make("b", 5, 0, 5).transform, Make("c", 5, 0, 0).transform };
        (walk.minDist, walk.speed) = (0.5f, 10);
        // Seeding the list with the starting index means only changes are recorded. The loop stops
        // at five entries, or at 1000 frames if the walker stalls.
        List<int> visited = new List<int> { walk.num };
        for (int frame = 0; frame < 1000 && visited.Count < 5; frame++)
        {
            Engine.Frame();
            if (walk.num != visited[visited.Count - 1])
                visited.Add(walk.num);
        }
        // The sequence 0, 1, 2, 0, 1 shows that the walker wraps from the last waypoint back to
        // the first.
        Assert.Equal(new[] { 0, 1, 2, 0, 1 }, visited);
        // Once go is cleared, a full second of frames must leave the position unchanged.
        walk.go = false;
        Vector3 stood = fox.transform.position;
        Engine.Run(1);
        Assert.Equal(stood, fox.transform.position);
    }
}
