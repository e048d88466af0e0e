/*
 * Gives a rigidbody buoyancy once it sinks below a water level chosen by the saved "Scene"
 * preference. In scenes 1 and 2 it also flips the water mesh upside down when the body is deep
 * enough and the selected camera mode is 2. Start must run before Update so that the scene index
 * is set, and an unset preference reads as 0.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Water quad bounce.
/// </summary>
[Serializable]
public class Water_quad_bounce : MonoBehaviour
{
    public Transform water_ocean;
    public Transform Camera_selected;
    /// <summary>
    /// Only 0, 1 and 2 select a water level; any other value makes Update return without acting.
    /// </summary>
    private int scene_selected;


    public virtual void Start()
    {
        scene_selected = PlayerPrefs.GetInt("Scene");
    }

    public virtual void Update()
    {
        if (scene_selected == 0)
        {
            if (rigidbody.transform.position.y >= -7.75f)
                return;
            // Damping opposes vertical speed and the next line adds constant lift; for example,
            // mass 2 falling at 3 units/s gets 180 plus 70 upward.
            rigidbody.AddForce(0, rigidbody.mass*30*-rigidbody.velocity.y, 0);
            rigidbody.AddForce(0, rigidbody.mass*35, 0);
        }

        if (scene_selected == 1)
        {
            if (rigidbody.transform.position.y >= -7.45f)
                return;
            rigidbody.AddForce(0, rigidbody.mass*30*-rigidbody.velocity.y, 0);
            rigidbody.AddForce(0, rigidbody.mass*35, 0);
            // The scale is set to -1 only below -7.6 with cam_sel equal to 2; otherwise it goes
            // back to 1.
            if (rigidbody.transform.position.y >= -7.6f ||
                ((Camera_GUI_Change_button) Camera_selected.GetComponent(typeof (Camera_GUI_Change_button))).cam_sel !=
                2)
            {
                var scale = water_ocean.localScale;
                scale.y = 1;
                water_ocean.localScale = scale;
            }
            else
            {
                var scale = water_ocean.localScale;
                scale.y = -1;
                water_ocean.localScale = scale;
            }
        }

        if (scene_selected != 2 || rigidbody.transform.position.y >= -1)
            return;
        rigidbody.AddForce(0, rigidbody.mass*30*-rigidbody.velocity.y, 0);
        rigidbody.AddForce(0, rigidbody.mass*35, 0);
        if (rigidbody.transform.position.y >= -1.15f ||
            ((Camera_GUI_Change_button) Camera_selected.GetComponent(typeof (Camera_GUI_Change_button))).cam_sel != 2)
        {
            var scale = water_ocean.localScale;
            scale.y = 1;
            water_ocean.localScale = scale;
        }
        else
        {
            var scale = water_ocean.localScale;
            scale.y = -1;
            water_ocean.localScale = scale;
        }
    }
}
