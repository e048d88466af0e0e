/*
 * Each frame, sets this object's camera near clip plane from quad_c's height, but only when the
 * "Scene" preference read at startup is 1.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Near_Distance : MonoBehaviour
{
    public Transform quad_c;
    private int scene_selected;
    void Start()
    {
        // Read once, so later preference changes are ignored; a missing key gives 0, which turns
        // the adjustment off.
        scene_selected = PlayerPrefs.GetInt("Scene");
    }
    void Update()
    {
        if(scene_selected == 1)
        {
            if (quad_c.position.y > 10 && quad_c.position.y < 50)
            {
                transform.camera.nearClipPlane = 0.3f;
                return;
            }
            else if (quad_c.position.y > 50 && quad_c.position.y < 100)
            {
                transform.camera.nearClipPlane = 1;
                return;
            }
            else if (quad_c.position.y > 100)
            {
                transform.camera.nearClipPlane = 10;
                return;
            }
            else
            {
                // Heights of 10 or below, and exactly 50 or 100, reach this branch.
                transform.camera.nearClipPlane = 0.04f;
            }
        }
    }
}
