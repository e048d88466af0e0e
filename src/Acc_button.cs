/*
 * Shows an on/off pair of GUI textures (this one and butt_off) at the left edge and flips the
 * acc_move flag on the Move_Human_Cam component of Cam_human_cont. LateUpdate sizes and places
 * both from the screen size each frame. Update hides them outside camera index 0 or in input mode
 * 5, shows the one matching the flag, and toggles it on a touch or the Move button.
 */
using System;
using UnityEngine;

[Serializable]
public class Acc_button : MonoBehaviour
{
    public Transform Cam_human_cont;
    public Transform butt_off;
    public Transform current_cam;
    private int camera_selected;
    /// <summary>
    /// Read once in Start, so a later change to the stored mode only counts after a restart; a
    /// missing key gives 0.
    /// </summary>
    private int mode_sel;
    private int height_pos;

	public virtual void  Start ()
	{
	    mode_sel = PlayerPrefs.GetInt("Input_mode");
	}
	
	public virtual void  LateUpdate ()
	{
	    // Both sizes scale with screen width: on a 1280-pixel screen each texture is about 170.7
	    // by 50 pixels.
	    float width_touch = Screen.width / 7.5f;
	    
	    Rect rect1 = this.guiTexture.pixelInset;
	    rect1.width =  width_touch ;
	   
	    this.guiTexture.pixelInset = rect1;
	   
	    float height_touch = Screen.width / 25.6f;
	    
	    Rect rect2 = this.guiTexture.pixelInset;
	    rect2.height =  height_touch ;
	   
	    this.guiTexture.pixelInset = rect2;
	    
	    float width_touch2 = Screen.width / 7.5f;
	    
	    Rect rect3 = butt_off.guiTexture.pixelInset;
	    rect3.width =  width_touch2 ;
	   
	    butt_off.guiTexture.pixelInset = rect3;
	   
	    float height_touch2 = Screen.width / 25.6f;
	    
	    Rect rect4 = butt_off.guiTexture.pixelInset;
	    rect4.height =  height_touch2 ;
	   
	    butt_off.guiTexture.pixelInset = rect4;
	    
	    // The offset is 0.625 of the height, truncated: a height of 50 gives 31, so on a 720-pixel
	    // screen both textures sit at y = 329, 20 pixels in.
	    height_pos = (int)(this.guiTexture.pixelInset.height * 0.625f);
	    
	    
	    Rect rect5 = this.guiTexture.pixelInset;
	    rect5.x = 20;
	   
	    this.guiTexture.pixelInset = rect5;
	   
	    float pos2 = Screen.height * 0.5f - height_pos;
	    
	    Rect rect6 = this.guiTexture.pixelInset;
	    rect6.y =  pos2 ;
	   
	    this.guiTexture.pixelInset = rect6;
	    
	    
	    Rect rect7 = butt_off.guiTexture.pixelInset;
	    rect7.x = 20;
	   
	    butt_off.guiTexture.pixelInset = rect7;
	   
	    float pos3 = Screen.height * 0.5f - height_pos;
	    
	    Rect rect8 = butt_off.guiTexture.pixelInset;
	    rect8.y =  pos3 ;
	   
	    butt_off.guiTexture.pixelInset = rect8;

	}
	
	public virtual void  Update ()
	{
	    // A camera index above 0 or input mode 5 hides both textures, and a hidden one takes no touch.
	    camera_selected = ((Camera_GUI_Change_button) current_cam.GetComponent(typeof(Camera_GUI_Change_button))).cam_sel;
	    if (camera_selected > 0 || mode_sel == 5)
	    {
	        butt_off.transform.guiTexture.enabled = false;
	        this.transform.guiTexture.enabled = false;
	    }
	    else
	    {
	        butt_off.transform.guiTexture.enabled = true;
	        this.transform.guiTexture.enabled = true;
	    }
	    // Only one of these blocks runs per frame, and each puts the other texture at alpha 0 in
	    // the same rectangle.
	    if (!((Move_Human_Cam) Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move)
	    {
	        Color c = this.guiTexture.color;
	        c.a = 0;
	        this.guiTexture.color = c;
	        
	        Color c2 = butt_off.guiTexture.color;
	        c2.a = 0.5f;
	        butt_off.guiTexture.color = c2;
	    }
	    
	    if (((Move_Human_Cam) Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move)
	    {
	        Color c = this.guiTexture.color;
	        c.a = 0.5f;
	        this.guiTexture.color = c;
	        
	        Color c2 = butt_off.guiTexture.color;
	        c2.a = 0;
	        butt_off.guiTexture.color = c2;
	    }
	    if (Input.touchCount > 0)
	    {
	    	
		    for (int i = 0; i < Input.touchCount; i++)
		    {
		        Touch touch = Input.GetTouch(i);
		        if (touch.phase == TouchPhase.Began && this.guiTexture.enabled && this.guiTexture.HitTest(touch.position))
		        {
		            execute_move();
		        }
	        }
	    }
	    // This button is not checked against visibility, so it toggles even while both textures
	    // are hidden.
	    if (Input.GetButtonDown("Move"))
	        execute_move();
	}
	
	public virtual void  execute_move ()
	{
	    ((Move_Human_Cam) Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move = 
	        !((Move_Human_Cam) Cam_human_cont.GetComponent(typeof(Move_Human_Cam))).acc_move;
	}
	
	public virtual void  Main ()
	{
	    
	}
}
