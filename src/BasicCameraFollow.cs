/*
 * Each frame, eases this object toward the follow target's x and y while keeping its own z, with
 * SmoothDamp speed capped by moveSpeed times frame time.
 */
using UnityEngine;
public class BasicCameraFollow : MonoBehaviour {

    public GameObject followTarget;
    private Vector3 targetPos;
    public float moveSpeed;

    void Update () {
        targetPos = new Vector3 (followTarget.transform.position.x, followTarget.transform.position.y, transform.position.z);
        Vector3 velocity = targetPos - transform.position;
        transform.position = Vector3.SmoothDamp (transform.position, targetPos, ref velocity, 1f, moveSpeed * Time.deltaTime);

    }
}
