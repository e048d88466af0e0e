using System;
using UnityEngine;

[Serializable]
public class Camera_Gimbal_Location : MonoBehaviour
{
    /// <summary>
    /// Runs once when the scene starts; any "Quad" value other than 0, 1 or 2 leaves the mount
    /// where the scene placed it.
    /// </summary>
    public virtual void Start()
    {
        // GetInt returns 0 when "Quad" was never saved, so a missing preference gets this model's
        // placement.
        if (PlayerPrefs.GetInt("Quad") == 0)
        {
            // Positions are local, in the parent's space, so the mount follows the quadcopter
            // body.
            // localPosition is a struct copy, so each axis is changed on the copy and assigned
            // back; setting the field directly would not compile.
            var position = transform.localPosition;
            position.x = 0.0f;
            position.y = 0.1341f;
            position.z = 0.1152f;
            transform.localPosition = position;
        }
        // Only this model recolours the mount: material 0 becomes light grey (0.9) and material 1
        // mid grey (0.5).
        if (PlayerPrefs.GetInt("Quad") == 1)
        {
            var position = transform.localPosition;
            position.x = 0.0f;
            position.y = 0.1183f;
            position.z = 0.051f;
            transform.localPosition = position;
            // materials returns per-renderer material instances, so recolouring here changes only
            // this mount, not other objects sharing the asset material; it assumes the renderer
            // has at least two materials.
            var firstColor = transform.renderer.materials[0].color;
            firstColor.r = 0.9f;
            firstColor.g = 0.9f;
            firstColor.b = 0.9f;
            transform.renderer.materials[0].color = firstColor;
            var secondColor = transform.renderer.materials[1].color;
            secondColor.r = 0.5f;
            secondColor.g = 0.5f;
            secondColor.b = 0.5f;
            transform.renderer.materials[1].color = secondColor;
        }
        if (PlayerPrefs.GetInt("Quad") == 2)
        {
            var position = transform.localPosition;
            position.x = 0.0f;
            position.y = 0.123f;
            position.z = 0.052f;
            transform.localPosition = position;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
