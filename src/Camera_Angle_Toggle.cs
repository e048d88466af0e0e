/*
 * Raises the attached camera's near clip plane as quad_c climbs, so every frame the clip distance
 * follows the height of that transform.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera_Angle_Toggle : MonoBehaviour {
    public Transform quad_c;

    public virtual void Start () {
    }

    public virtual void Update () {
        // Example: y = 30 gives 0.3, y = 70 gives 1, y = 150 gives 10, and y = 5 gives 0.04.
        if (!(quad_c.position.y <= 10)) {
            if (!(quad_c.position.y >= 50)) {
                camera.nearClipPlane = 0.3f;
                return;
            }
        }
        if (!(quad_c.position.y <= 50)) {
            if (!(quad_c.position.y >= 100)) {
                camera.nearClipPlane = 1;
                return;
            }
        }
        if (!(quad_c.position.y <= 100)) {
            camera.nearClipPlane = 10;
        } else 
        camera.nearClipPlane = 0.04f;
    }
}
