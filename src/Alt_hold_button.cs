/*
 * Shows an altitude-hold toggle as two GUI textures at the right edge and flips altitude_hold on
 * the Quad_Dynamics_independent_propeller component of Quad. Start removes both in flying modes 2
 * and 3. LateUpdate sizes and places them each frame. Update shows the texture matching the flag
 * and toggles it on a touch or the Hold button.
 */
using System;
using UnityEngine;

[Serializable]
public class Alt_hold_button : MonoBehaviour
{
    public Transform Quad;
    public Transform butt_off;
    private int height_pos;

	public virtual void  Start ()
	{
	    // Deactivating this GameObject also stops this component's own updates, so neither layout
	    // nor toggling runs in these modes.
	    if (PlayerPrefs.GetInt("Flying_Mode") == 2 || PlayerPrefs.GetInt("Flying_Mode") == 3)
	    {
	        this.transform.gameObject.SetActive(false);
	        butt_off.gameObject.SetActive(false);
	    }
	}
	
	public virtual void  LateUpdate ()
	{
	    float width_touch = Screen.width / 7.5f;
	    
	    Rect rect00 = this.guiTexture.pixelInset;
	    rect00.width =  width_touch ;
	   
	    this.guiTexture.pixelInset = rect00;
	   
	    float height_touch = Screen.width / 25.6f;
	    
	    Rect rect10 = this.guiTexture.pixelInset;
	    rect10.height =  height_touch ;
	   
	    this.guiTexture.pixelInset = rect10;
	    
	    float width_touch2 = Screen.width / 7.5f;
	    
	    Rect rect30 = butt_off.guiTexture.pixelInset;
	    rect30.width =  width_touch2 ;
	   
	    butt_off.guiTexture.pixelInset = rect30;
	   
	    float height_touch2 = Screen.width / 25.6f;
	    
	    Rect rect40 = butt_off.guiTexture.pixelInset;
	    rect40.height =  height_touch2 ;
	   
	    butt_off.guiTexture.pixelInset = rect40;
	    
	    // On a 1280 by 720 screen each texture is about 170.7 by 50, height_pos is (int)(144 +
	    // 62.5) = 206, so both sit at y = 514 and x = 1089.3, 20 pixels in from the right edge.
	    height_pos = (int)((Screen.height / 5f) + (this.guiTexture.pixelInset.height * 1.25f));
	    
	    
	    Rect rect0 = this.guiTexture.pixelInset;
	    rect0.x = Screen.width - (this.guiTexture.pixelInset.width + 20);
	   
	    this.guiTexture.pixelInset = rect0;
	   
	    int pos2 = Screen.height - height_pos;
	    
	    Rect rect1 = this.guiTexture.pixelInset;
	    rect1.y =  pos2 ;
	   
	    this.guiTexture.pixelInset = rect1;
	    
	    
	    Rect rect2 = butt_off.guiTexture.pixelInset;
	    // This texture's width is used here; it matches butt_off's own, since both get the same
	    // size above.
	    rect2.x = Screen.width - (this.guiTexture.pixelInset.width + 20);
	   
	    butt_off.guiTexture.pixelInset = rect2;
	   
	    int pos3 = Screen.height - height_pos;
	    
	    Rect rect3 = butt_off.guiTexture.pixelInset;
	    rect3.y =  pos3 ;
	   
	    butt_off.guiTexture.pixelInset = rect3;

	}
	
	public virtual void  Update ()
	{
	    // Only one block runs: this texture is half visible while hold is on, butt_off while it is
	    // off.
	    if (!((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold)
	    {
	        Color c = this.guiTexture.color;
	        c.a = 0;
	        this.guiTexture.color = c;
	        
	        Color c2 = butt_off.guiTexture.color;
	        c2.a = 0.5f;
	        butt_off.guiTexture.color = c2;
	    }
	    
	    if (((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold)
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
		        // Any touch that begins inside this rectangle toggles, even while the texture is
		        // at alpha 0.
		        if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
		        {
		            execute_hold();
		        }
	        }
	    }
	    if (Input.GetButtonDown("Hold"))
	        execute_hold();
	}
	
	/// <summary>
	/// The height is stored before the flag flips, so turning hold on targets the altitude at the
	/// moment of the press.
	/// </summary>
	public virtual void  execute_hold ()
	{
	    ((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).level_flight = Quad.transform.position.y;
	    ((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold = 
	        !((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold;
	}
	
	public virtual void  Main ()
	{

	}
}
