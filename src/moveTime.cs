/*
 * Wanders an object: while idle, Update picks a random point within the max ranges around its
 * position, faces it and starts Move, which steps toward it, waits waitTime and then clears
 * isMoving.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class moveTime : MonoBehaviour
{
    public float maxRangeX = 10f;
    public float maxRangeY = 10f;
    public float maxRangeZ = 10f;
    public float waitTime = 3f;
    public float speed = 0.05f;

    public bool isMoving;
    public Vector3 targetPos;

    // Update is called once per frame
    void Update()
    {
        if (!isMoving)
            FindNewTargetPos();
    }

    void FindNewTargetPos()
    {
        Vector3 currPos = transform.position;
        targetPos = Vector3.zero;

        targetPos.x = Random.Range(currPos.x - maxRangeX, currPos.x + maxRangeX);
        targetPos.y = Random.Range(currPos.y - maxRangeY, currPos.y + maxRangeY);
        targetPos.z = Random.Range(currPos.z - maxRangeZ, currPos.z + maxRangeZ);

        transform.LookAt(targetPos);

        StartCoroutine(Move());
    }

    IEnumerator Move()
    {
        // This is set before the first yield, so it is already true when Update next runs and no
        // second move starts.
        isMoving = true;
        float t = 0f;

        while (t < 1f)
        {
            // The step size is t itself, starting at 0, and at speed 0.05 the loop lasts 20 s.
            gameObject.transform.position = Vector3.MoveTowards(transform.position, targetPos, t);
            yield return null;
            t += Time.deltaTime * speed;
        }
        yield return new WaitForSeconds(waitTime);
        isMoving = false;

        yield return null;
    }
}
