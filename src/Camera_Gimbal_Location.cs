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
            var xValue = 0.0f;
            var xTransform = transform;
            // localPosition is a struct copy, so each axis is changed on the copy and assigned
            // back; setting the field directly would not compile.
            var xPosition = xTransform.localPosition;
            xPosition.x = xValue;
            xTransform.localPosition = xPosition;
            var yValue = 0.1341f;
            var yTransform = transform;
            var yPosition = yTransform.localPosition;
            yPosition.y = yValue;
            yTransform.localPosition = yPosition;
            var zValue = 0.1152f;
            var zTransform = transform;
            var zPosition = zTransform.localPosition;
            zPosition.z = zValue;
            zTransform.localPosition = zPosition;
        }
        // Only this model recolours the mount: material 0 becomes light grey (0.9) and material 1
        // mid grey (0.5).
        if (PlayerPrefs.GetInt("Quad") == 1)
        {
            var xValue = 0.0f;
            var xTransform = transform;
            var xPosition = xTransform.localPosition;
            xPosition.x = xValue;
            xTransform.localPosition = xPosition;
            var yValue = 0.1183f;
            var yTransform = transform;
            var yPosition = yTransform.localPosition;
            yPosition.y = yValue;
            yTransform.localPosition = yPosition;
            var zValue = 0.051f;
            var zTransform = transform;
            var zPosition = zTransform.localPosition;
            zPosition.z = zValue;
            zTransform.localPosition = zPosition;
            var firstRedValue = 0.9f;
            var firstRedRenderer = transform.renderer;
            // materials returns per-renderer material instances, so recolouring here changes only
            // this mount, not other objects sharing the asset material; it assumes the renderer
            // has at least two materials.
            var firstRedColor = firstRedRenderer.materials[0].color;
            firstRedColor.r = firstRedValue;
            firstRedRenderer.materials[0].color = firstRedColor;
            var firstGreenValue = 0.9f;
            var firstGreenRenderer = transform.renderer;
            var firstGreenColor = firstGreenRenderer.materials[0].color;
            firstGreenColor.g = firstGreenValue;
            firstGreenRenderer.materials[0].color = firstGreenColor;
            var firstBlueValue = 0.9f;
            var firstBlueRenderer = transform.renderer;
            var firstBlueColor = firstBlueRenderer.materials[0].color;
            firstBlueColor.b = firstBlueValue;
            firstBlueRenderer.materials[0].color = firstBlueColor;
            var secondRedValue = 0.5f;
            var secondRedRenderer = transform.renderer;
            var secondRedColor = secondRedRenderer.materials[1].color;
            secondRedColor.r = secondRedValue;
            secondRedRenderer.materials[1].color = secondRedColor;
            var secondGreenValue = 0.5f;
            var secondGreenRenderer = transform.renderer;
            var secondGreenColor = secondGreenRenderer.materials[1].color;
            secondGreenColor.g = secondGreenValue;
            secondGreenRenderer.materials[1].color = secondGreenColor;
            var secondBlueValue = 0.5f;
            var secondBlueRenderer = transform.renderer;
            var secondBlueColor = secondBlueRenderer.materials[1].color;
            secondBlueColor.b = secondBlueValue;
            secondBlueRenderer.materials[1].color = secondBlueColor;
        }
        if (PlayerPrefs.GetInt("Quad") == 2)
        {
            var xValue = 0.0f;
            var xTransform = transform;
            var xPosition = xTransform.localPosition;
            xPosition.x = xValue;
            xTransform.localPosition = xPosition;
            var yValue = 0.123f;
            var yTransform = transform;
            var yPosition = yTransform.localPosition;
            yPosition.y = yValue;
            yTransform.localPosition = yPosition;
            var zValue = 0.052f;
            var zTransform = transform;
            var zPosition = zTransform.localPosition;
            zPosition.z = zValue;
            zTransform.localPosition = zPosition;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
