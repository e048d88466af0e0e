/*
 * Same as CourseLock_button but for sm_mode value 3 and the "HomeLock" input. The button is placed
 * 1.25 button heights further down the screen, so the two buttons stack. LateUpdate sets the size
 * and position of this GUITexture and butt_off. Update shows the one that matches the mode and
 * reads touches. execute_smart switches the mode between 3 and 1. The switch works only with the
 * entitlement strings read once in Start.
 */
using UnityEngine;
using System;

[System.Serializable]
public class HomeLock_button : MonoBehaviour
{
	public Transform Quadcopter;
    public Transform butt_off;
	private string adv_set_enabled;
	public Transform adv_set_text;
	/// <summary>
	/// True only when the "Camera_VR" preference equals 1.
	/// </summary>
	private bool VR_on;
	private int height_pos;
	
	public void  Start (){
		adv_set_enabled = PlayerPrefs.GetString ("Inventory");
		if (PlayerPrefs.GetInt ("Camera_VR") == 1) {
			VR_on = true;
		} else {
			VR_on = false;	
		}
	}
	public void LateUpdate (){
        Rect inset = guiTexture.pixelInset;
        inset.width = Screen.width/7.5f;
        inset.height = Screen.width/25.6f;
        guiTexture.pixelInset = inset;

        Rect off_inset = butt_off.guiTexture.pixelInset;
        off_inset.width = Screen.width/7.5f;
        off_inset.height = Screen.width/25.6f;
        butt_off.guiTexture.pixelInset = off_inset;

        // The 2.5 factor puts the button one button height plus a quarter below CourseLock; at
        // 1920x1080 it gives 216 + 187.5, truncated to 403, so y is 677.
        height_pos = (int)(Screen.height/5f + guiTexture.pixelInset.height*2.5f);
		
        inset = guiTexture.pixelInset;
        // There is a 20-pixel margin from the right edge. butt_off copies this texture's width, so
        // the twins overlap exactly.
        inset.x = Screen.width - (guiTexture.pixelInset.width+20);
        inset.y = Screen.height - height_pos;
        guiTexture.pixelInset = inset;

        off_inset = butt_off.guiTexture.pixelInset;
        off_inset.x = Screen.width - (guiTexture.pixelInset.width+20);
        off_inset.y = Screen.height - height_pos;
        butt_off.guiTexture.pixelInset = off_inset;
	}
	public void Update (){
//-------------------------- Buttons Coloring ----------------------------------    
		if (Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode == 3){
            // At mode 3 this texture shows at half alpha and butt_off is hidden; in any other mode
            // it is the other way round.
            Color color = guiTexture.color;
            color.a = 0.5f;
            guiTexture.color = color;

            Color off_color = butt_off.guiTexture.color;
            off_color.a = 0;
            butt_off.guiTexture.color = off_color;
		}
		else{
            Color color = guiTexture.color;
            color.a = 0;
            guiTexture.color = color;

            Color off_color = butt_off.guiTexture.color;
            off_color.a = 0.5f;
            butt_off.guiTexture.color = off_color;
		}	

        // Without entitlement butt_off is dimmed to 0.2, while this texture can still show if
        // sm_mode is 3.
        if (adv_set_enabled != "Subscribed" && adv_set_enabled != "Purchase Success") {
            Color off_color = butt_off.guiTexture.color;
            off_color.a = 0.2f;
            butt_off.guiTexture.color = off_color;
        }
//-------------------------- Buttons Control Inputs ---------------------------- 		
		if (Input.touchCount > 0)
	    {
	        for (var i=0; i<Input.touchCount; i++)
	        {
	            var touch = Input.GetTouch (i);
	            
	            if (touch.phase == TouchPhase.Began) {
		           
				    if (guiTexture.HitTest(touch.position)) execute_smart();
	            }
	        }
	    }
		
		if (Input.GetButtonDown("HomeLock")) execute_smart();
	}
	public void execute_smart(){
		if(adv_set_enabled == "Subscribed" || adv_set_enabled == "Purchase Success"){	
			// Any value but 3, including CourseLock's 2, goes to 3; mode 3 returns to 1.
			if (Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode == 3) Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode = 1;
			else Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode = 3;
		}else{
			if(!VR_on)adv_set_text.gameObject.SetActive(true);
		}
    }
}
