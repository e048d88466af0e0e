/*
 * Moves the slider_button texture along this GUITexture track while the first touch drags inside
 * the track, keeping the button's centre 20 pixels inside either end of the track.
 */
using System;
using UnityEngine;

[Serializable]
public class Slider_slide : MonoBehaviour
{
    public Transform slider_button;
    private float center_offset;

    public Slider_slide()
    {
    }

    public virtual void Start()
    {
        center_offset = slider_button.GetComponent<GUITexture>().pixelInset.width / 2;
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position))
                {
                    Vector2 vector = Input.GetTouch(0).position;
                    // Insets are left edges, so the touch x and both bounds are shifted by half
                    // the button width; for example, track x 100, width 300 and button width 40
                    // give left edges from 100 to 360.
                    float x = Mathf.Clamp(vector.x - center_offset, GetComponent<GUITexture>().pixelInset.x + 20 - center_offset, GetComponent<GUITexture>().pixelInset.x + GetComponent<GUITexture>().pixelInset.width - 20 - center_offset);
                    Rect button_inset = slider_button.GetComponent<GUITexture>().pixelInset;
                    button_inset.x = x;
                    slider_button.GetComponent<GUITexture>().pixelInset = button_inset;
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
