// Stand-in for the engine's look-at script: turns its object to face a target every frame.
using UnityEngine;

public class LookAtTarget : MonoBehaviour
{
    public Transform target;

    void Update()
    {
        Vector3 d = target.position - transform.position;
        float yaw = Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg;
        float pitch = -Mathf.Atan2(d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.Euler(pitch, yaw, 0);
    }
}
