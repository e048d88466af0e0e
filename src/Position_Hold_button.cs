/*
 * Fits two overlapping GUITexture buttons, this one and butt_off, to the screen's top-right corner
 * and shows whichever matches the quadcopter's GPS_mode. Start reads the Inventory string, which
 * decides whether toggling is unlocked, and the Camera_VR flag once. Update sets alphas and sends
 * touch releases and the PosHold button to execute_smart, while LateUpdate re-fits both rects to
 * the current screen size.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Position_Hold_button : MonoBehaviour
{
    public Transform Quadcopter;
    public Transform butt_off;
    /// <summary>
    /// Only Subscribed or Purchase Success unlock the toggle.
    /// </summary>
    private string adv_set_enabled;

    public Transform adv_set_text;
    private bool VR_on;

	public void  Start (){
		adv_set_enabled = PlayerPrefs.GetString("Inventory");
        if (PlayerPrefs.GetInt("Camera_VR") == 1) VR_on = true; else VR_on = false;
    }

	private int height_pos;
	
	/// <summary>
	/// Both rects get the same size and corner, 20 px from the right edge and a fifth of the screen
	/// height below the top; on 1920x1080 that is 256x75 at x 1644, y 864.
	/// </summary>
	public void  LateUpdate (){
		Rect inset = GetComponent<GUITexture>().pixelInset;
		inset.width = Screen.width/7.5f;
		inset.height = Screen.width/25.6f;
		GetComponent<GUITexture>().pixelInset = inset;
		
		Rect off_inset = butt_off.GetComponent<GUITexture>().pixelInset;
		off_inset.width = Screen.width/7.5f;
		off_inset.height = Screen.width/25.6f;
		butt_off.GetComponent<GUITexture>().pixelInset = off_inset;

        height_pos = (int)(Screen.height / 5f);

		inset = GetComponent<GUITexture>().pixelInset;
		inset.x = Screen.width - (GetComponent<GUITexture>().pixelInset.width + 20);
		inset.y = Screen.height - height_pos;
		GetComponent<GUITexture>().pixelInset = inset;

		off_inset = butt_off.GetComponent<GUITexture>().pixelInset;
		off_inset.x = Screen.width - (GetComponent<GUITexture>().pixelInset.width + 20);
		off_inset.y = Screen.height - height_pos;
		butt_off.GetComponent<GUITexture>().pixelInset = off_inset;
	}
	

    public void Update()
    {
        if (Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().GPS_mode) {
				
			Color color = GetComponent<GUITexture>().color;
			color.a = 0.5f;
			GetComponent<GUITexture>().color = color;
			Color off_color = butt_off.GetComponent<GUITexture>().color;
			off_color.a = 0;
			butt_off.GetComponent<GUITexture>().color = off_color;
				
			} else {
				
				Color off_color = butt_off.GetComponent<GUITexture>().color;
				off_color.a = 0.5f;
				butt_off.GetComponent<GUITexture>().color = off_color;
				Color color = GetComponent<GUITexture>().color;
				color.a = 0;
				GetComponent<GUITexture>().color = color;
				
		}
		
		// Runs after the GPS branch, so when locked butt_off ends at alpha 0.2 whatever that
		// branch set.
		if (adv_set_enabled != "Subscribed" && adv_set_enabled != "Purchase Success") {
			Color off_color = butt_off.GetComponent<GUITexture>().color;
			off_color.a = 0.2f;
			butt_off.GetComponent<GUITexture>().color = off_color;
		}

        if (Input.touchCount > 0)
            for (int i = 0; i < Input.touchCount; i++)
            {
                var t = Input.GetTouch(i);

                if (t.phase == TouchPhase.Ended)
                {
                    // Only this texture is hit-tested, but it shares butt_off's rect, so a release
                    // there toggles even while this one is hidden at alpha 0.
                    if (GetComponent<GUITexture>().HitTest(t.position))
                        execute_smart();
                }
            }

        if (Input.GetButtonDown("PosHold")) execute_smart();
    }


    public void execute_smart()
    {
        if (adv_set_enabled == "Subscribed" || adv_set_enabled == "Purchase Success")
            Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().GPS_mode = !Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().GPS_mode;
        else
			if (VR_on == false) adv_set_text.gameObject.SetActive(true);
	}
}
