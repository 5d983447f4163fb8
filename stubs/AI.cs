// A plain stand-in for Unity's UnityEngine.AI, not the engine: there is no nav mesh, and the
// agent walks straight toward its destination.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Component
    {
        public float speed = 3.5f;
        bool hasPath;

        public Vector3 destination { get; private set; }
        public bool pathPending => false;
        public float remainingDistance => hasPath ? Vector3.Distance(transform.position, destination) : 0;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        internal override void Tick()
        {
            if (hasPath)
                transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
}
