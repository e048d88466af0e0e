/*
 * Links a stored PlayerPrefs setting to a horizontal GUI slider knob. Start reads the setting
 * chosen by slider_name and normalizes it into slider_range. The first Update places the knob
 * relative to slider_touch, and every later frame turns the knob position back into slider_range
 * and a rescaled slider_range_offset.
 */
using System;
using UnityEngine;

[Serializable]
public class Slider_Behavior : MonoBehaviour
{
    public float slider_range;
    public Transform slider_touch;
    public string slider_name;
    public float  slider_range_offset;
    public float count;

    private float center_offset;
    public virtual void Start()
    {
        center_offset = guiTexture.pixelInset.width / 2;
        if (slider_name == "Senstivity_P_R") {
            slider_range_offset = PlayerPrefs.GetFloat("Senstivity_Control");
            // Example: a stored 0.0175 gives (0.0175 - 0.005) / 0.025 = 0.5, the track's midpoint.
            slider_range = (slider_range_offset - 0.005f)/0.025f;
        } else if (slider_name == "Senstivity_Y") {
            slider_range_offset = PlayerPrefs.GetFloat("Senstivity_Control_Yaw");
            slider_range = (slider_range_offset - 0.01f)/0.09f;
        } else if (slider_name == "A_Stable") {
            slider_range_offset = PlayerPrefs.GetFloat("Auto_Stabilize");
            slider_range = slider_range_offset/0.0005f;
        } else if (slider_name == "Thrust") {
            slider_range_offset = PlayerPrefs.GetFloat("Thrust_Multiplier");
            slider_range = slider_range_offset / 0.5f;
        } else if (slider_name == "Weight"){
            slider_range_offset = PlayerPrefs.GetFloat("Mass_Multiplier");
            slider_range = slider_range_offset / 0.2f;
        }
        
        // Zero makes the next Update place the knob once.
        count = 0;   
    }

    public virtual void Update()
    {
        if (count == 0) { 
            // The track spans 380 pixels, starting 20 past slider_touch's x. Example: range 0.5,
            // touch x 100, knob width 40 gives 190 - 20 + 100 + 20 = 290.
            var positionf = 380 * slider_range - center_offset + slider_touch.guiTexture.pixelInset.x + 20;
            var rect = guiTexture.pixelInset;
            rect.x = positionf;
            guiTexture.pixelInset = rect;
            count += 1;
        }
        // Inverts the placement, so x 290 returns 0.5.
        slider_range = (guiTexture.pixelInset.x + center_offset - slider_touch.guiTexture.pixelInset.x - 20)/380;
        // Each branch inverts its Start formula; other names leave slider_range_offset unchanged.
        if (slider_name == "Senstivity_P_R")
            slider_range_offset = slider_range * 0.025f + 0.005f;
        if (slider_name == "Senstivity_Y")
            slider_range_offset = slider_range * 0.09f + 0.01f;
        if (slider_name == "A_Stable")
            slider_range_offset = slider_range * 0.0005f;
        if (slider_name == "Thrust")
            slider_range_offset = slider_range * 0.5f;
        if (slider_name == "Weight")
            slider_range_offset = slider_range * 0.2f;
        
    }
}
