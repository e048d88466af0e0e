using UnityEngine;
using System;

/// <summary>
/// Return-home toggle: sets the quad's sm_mode to 4, in which it climbs, flies home and lands, or
/// back to 1 when it is 4.
/// </summary>
[System.Serializable]
public class ReturnHome_button : MonoBehaviour
{
	public Transform Quadcopter;

	public void Update (){
		if (Input.touchCount > 0)
	    {
	        for (var i=0; i<Input.touchCount; i++)
	        {
	            var touch = Input.GetTouch (i);
	            // Only Began counts, so a held finger toggles once.
	            if (touch.phase == TouchPhase.Began) {
				    if (guiTexture.HitTest(touch.position)) execute_return();
	            }
	        }
	    }
		if (Input.GetButtonDown("ReturnHome")) execute_return();
	}
	public void execute_return(){
		if (Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode == 4) Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode = 1;
		else Quadcopter.GetComponent<Quad_Dynamics_independent_propeller>().sm_mode = 4;
	}
}
