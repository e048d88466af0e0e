using UnityEngine;
using System;

/// <summary>
/// Course-lock toggle drawn as two overlaid textures. This object's texture shows the locked state
/// and butt_off shows the unlocked one. Update keeps only one of them visible.
/// </summary>
[System.Serializable]
public class CourseLock_button : MonoBehaviour
{
	public Transform Quadcopter;
    public Transform butt_off;
	private string adv_set_enabled;
	public Transform adv_set_text;
	private bool VR_on;
	private int height_pos;
	
	public void  Start (){
		// Read once per scene load, so a purchase made while this scene runs takes effect only
		// after Start runs again.
		adv_set_enabled = PlayerPrefs.GetString ("Inventory");
		if (PlayerPrefs.GetInt ("Camera_VR") == 1) {
			VR_on = true;
		} else {
			VR_on = false;	
		}
	}
	public void LateUpdate (){
        // Sizes come from screen width alone and are reapplied every frame, so the buttons follow
        // resolution changes. At 1920 wide each texture is 256 by 75 pixels.
        float hubb = Screen.width/7.5f;
        Rect xx = guiTexture.pixelInset;
        float hubbx;
        xx.width = hubbx = hubb;
        guiTexture.pixelInset = xx;

        float hubby = Screen.width/25.6f;
        Rect yy = guiTexture.pixelInset;
        float hubbhigh;
        yy.height = hubbhigh = hubby;
        guiTexture.pixelInset = yy;

        float xx2 = Screen.width/7.5f;
        Rect zx = butt_off.guiTexture.pixelInset;
        float hubbx2;
        zx.width = hubbx2 = xx2;
        butt_off.guiTexture.pixelInset = zx;

        float yy2 = Screen.width/25.6f;
        Rect zy = butt_off.guiTexture.pixelInset;
        float hubbhigh2;
        zy.height = hubbhigh2 = yy2;
        butt_off.guiTexture.pixelInset = zy;

        // Must follow the resize because it reads the new height. At 1920x1080 this is 216 +
        // 93.75, truncated to 309, so y = 771 and x = 1920 - 276 = 1644.
        height_pos = (int)(Screen.height/5f + guiTexture.pixelInset.height*1.25f);
		
		float shubbx;
		int shubby;
        Rect ss = guiTexture.pixelInset;
        shubbx = Screen.width - (guiTexture.pixelInset.width+20);
        ss.x = shubbx;
        guiTexture.pixelInset = ss;
        Rect aa = guiTexture.pixelInset;
        shubby = Screen.height - height_pos;
        aa.y = shubby;
        guiTexture.pixelInset = aa;
		
        float shubbx2;
        int shubby2;
        Rect ss2 = butt_off.guiTexture.pixelInset;
        shubbx2 = Screen.width - (guiTexture.pixelInset.width+20);
        ss2.x = shubbx2;
        butt_off.guiTexture.pixelInset = ss2;
        Rect aa2 = butt_off.guiTexture.pixelInset;
        shubby2 = Screen.height - height_pos;
        aa2.y = shubby2;
        butt_off.guiTexture.pixelInset = aa2;
	}
	public void Update (){
//-------------------------- Buttons Coloring ----------------------------------    
		if (Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode == 2){
            float dtree = 0.5f;
            Color stree = guiTexture.color;
            float dtreea;
            stree.a = dtreea = dtree;
            guiTexture.color = stree;

            int dtree2 = 0;
            Color stree2 = butt_off.guiTexture.color;
            float dtree2a;
            stree2.a = dtree2a = dtree2;
            butt_off.guiTexture.color = stree2;
		}
		else{
            int dtree2 = 0;
            Color stree2 = guiTexture.color;
            float dtree2a;
            stree2.a = dtree2a = dtree2;
            guiTexture.color = stree2;

            float dtree = 0.5f;
            Color stree = butt_off.guiTexture.color;
            float dtreea;
            stree.a = dtreea = dtree;
            butt_off.guiTexture.color = stree;
		}

        // Comes after the mode coloring so that the 0.2 dim overrides it for non-subscribers.
        if (adv_set_enabled != "Subscribed" && adv_set_enabled != "Purchase Success") {
            float dtree2 = 0.2f;
            Color stree2 = butt_off.guiTexture.color;
            float dtree2a;
            stree2.a = dtree2a = dtree2;
            butt_off.guiTexture.color = stree2;
        }
//-------------------------- Buttons Control Inputs ---------------------------- 		
		if (Input.touchCount > 0)
	    {
	        for (var i=0; i<Input.touchCount; i++)
	        {
	            var touch = Input.GetTouch (i);
	            
	            // Only Began counts, so a held finger toggles once and each new touch on the
	            // button toggles again.
	            if (touch.phase == TouchPhase.Began) {
		           
				    if (guiTexture.HitTest(touch.position)) execute_smart();
	            }
	        }
	    }
		if (Input.GetButtonDown("CourseLock")) execute_smart();
	}
	public void execute_smart(){
		if(adv_set_enabled == "Subscribed" || adv_set_enabled == "Purchase Success"){	
			// Mode 2 goes to 1, and any other mode, including 3, goes to 2.
			if (Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode == 2) Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode = 1;
			else Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode = 2;
		}else{
                // In VR mode a non-subscriber's press does nothing visible.
                if(!VR_on)adv_set_text.gameObject.SetActive(true);
		}
    }
}
