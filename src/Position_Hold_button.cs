using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Position_Hold_button : MonoBehaviour
{
    public Transform Quadcopter;
    public Transform butt_off;
    private string adv_set_enabled;

    public Transform adv_set_text;
    private bool VR_on;

	public void  Start (){
		adv_set_enabled = PlayerPrefs.GetString("Inventory");
        if (PlayerPrefs.GetInt("Camera_VR") == 1) VR_on = true; else VR_on = false;
    }

	private int height_pos;
	
	public void  LateUpdate (){
		// Both images are sized from the screen width alone, so the 7.5 : 25.6 aspect holds on
		// every screen; at 1920 wide that is 256 by 75 pixels.
		float width = Screen.width/7.5f;
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.width = width;
		GetComponent<GUITexture>().pixelInset = pixelInset;

		float height = Screen.width/25.6f;
		Rect pixelInset1 = GetComponent<GUITexture>().pixelInset;
		pixelInset1.height = height;
		GetComponent<GUITexture>().pixelInset = pixelInset1;
		
		float width1 = Screen.width/7.5f;
		Rect pixelInset2 = butt_off.GetComponent<GUITexture>().pixelInset;
		pixelInset2.width = width1;
		butt_off.GetComponent<GUITexture>().pixelInset = pixelInset2;
		
		float height1 = Screen.width/25.6f;
		Rect pixelInset3 = butt_off.GetComponent<GUITexture>().pixelInset;
		pixelInset3.height = height1;
		butt_off.GetComponent<GUITexture>().pixelInset = pixelInset3;

        // The button's bottom edge sits a fifth of the screen height below the top; at 1080 pixels
        // high that gives y = 1080 - 216 = 864.
        height_pos = (int)(Screen.height / 5f);

        float x = Screen.width - (GetComponent<GUITexture>().pixelInset.width + 20);
		Rect pixelInset4 = GetComponent<GUITexture>().pixelInset;
		pixelInset4.x = x;
		GetComponent<GUITexture>().pixelInset = pixelInset4;
		int y = Screen.height - height_pos;
		Rect pixelInset5 = GetComponent<GUITexture>().pixelInset;
		pixelInset5.y = y;
		GetComponent<GUITexture>().pixelInset = pixelInset5;

		// The off image uses this object's width for its x, which only lines up because both
		// widths were set to the same value above.
		float x1 = Screen.width - (GetComponent<GUITexture>().pixelInset.width + 20);
		Rect pixelInset6 = butt_off.GetComponent<GUITexture>().pixelInset;
		pixelInset6.x = x1;
		butt_off.GetComponent<GUITexture>().pixelInset = pixelInset6;
		int y1 = Screen.height - height_pos;
		Rect pixelInset7 = butt_off.GetComponent<GUITexture>().pixelInset;
		pixelInset7.y = y1;
		butt_off.GetComponent<GUITexture>().pixelInset = pixelInset7;
	}
	

    public void Update()
    {
        // Only one of the two images shows at a time: the one matching the current mode sits at
        // 0.5 alpha and the other at 0, so they must stay stacked at the same place.
        if (Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().GPS_mode) {
				
			float a = 0.5f;
			Color color = GetComponent<GUITexture>().color;
			color.a = a;
			GetComponent<GUITexture>().color = color;
				int a1 = 0;
				Color color1 = butt_off.GetComponent<GUITexture>().color;
				color1.a = a1;
				butt_off.GetComponent<GUITexture>().color = color1;
				
			} else {
				
				float a = 0.5f;
				Color color = butt_off.GetComponent<GUITexture>().color;
				color.a = a;
				butt_off.GetComponent<GUITexture>().color = color;	
				int a1 = 0;
				Color color1 =GetComponent<GUITexture>().color;
				color1.a = a1;
				GetComponent<GUITexture>().color = color1;
				
		}
		
		// Without a subscription or purchase, the off image is forced down to 0.2 alpha every
		// frame after the mode check, so the button looks dimmed whichever mode is showing.
		if (adv_set_enabled != "Subscribed" && adv_set_enabled != "Purchase Success") {
			float a = 0.2f;
			Color color = butt_off.GetComponent<GUITexture>().color;
			color.a = a;
			butt_off.GetComponent<GUITexture>().color = color;
		}

        if (Input.touchCount > 0)
            for (int i = 0; i < Input.touchCount; i++)
            {
                var t = Input.GetTouch(i);

                // A touch acts on release, so one tap toggles the mode once rather than on every
                // frame it is held.
                if (t.phase == TouchPhase.Ended)
                {
                    if (GetComponent<GUITexture>().HitTest(t.position))
                        execute_smart();
                }
            }

        if (Input.GetButtonDown("PosHold")) execute_smart();
    }


    public void execute_smart()
    {
        // Only these two inventory strings unlock the toggle; any other value, an empty one
        // included, shows the upgrade notice, and in VR not even that.
        if (adv_set_enabled == "Subscribed" || adv_set_enabled == "Purchase Success")
            Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().GPS_mode = !Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().GPS_mode;
        else
			if (VR_on == false) adv_set_text.gameObject.SetActive(true);
	}
}
