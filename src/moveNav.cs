using UnityEngine;
using UnityEngine.AI;

public class moveNav : MonoBehaviour
{
    NavMeshAgent agent;
    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // A new point is picked only when the agent is close and no path is still being computed.
        if (agent.remainingDistance < 1)
        {
            if (!agent.pathPending)
            {
                // Integer overload: x runs from 539 to 1751 and y is fixed at 0.
                var newPos = new Vector3(UnityEngine.Random.Range(539, 1752), 0, UnityEngine.Random.Range(824, -605));
                agent.SetDestination(newPos);
            }
        }
    }
}
