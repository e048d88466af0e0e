/*
 * Tilts this transform's local y to cancel the quadcopter's pitch, plus a user offset kept in
 * up_down_a between 0 and 85 degrees. In VR the offset comes from the device gyro. Otherwise it
 * comes from the Joystick_Camera_FPV stick, whose reset_cam flag zeroes it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Gimbal_Cam_V : MonoBehaviour
{
	public Transform Quadcopter;
	public Transform joystick_Center;
	private float up_down;
    private float up_down_a;
	private bool reset_cam;
	private bool VR_on;
	public void  Start (){
		if (PlayerPrefs.GetInt ("Camera_VR") == 1) {
			VR_on = true;
		} else {
			VR_on = false;	
		}
	}
	
	public void  Update (){
		if (VR_on) {
            up_down = -Input.gyro.attitude.eulerAngles.x - 90f;
			// Adds to the running offset each frame, so a steady input of 2 climbs from 80 to 82
			// and then stops at 85.
			up_down_a = Mathf.Clamp (up_down + up_down_a, 0f, 85f);
			// Passes only when pitch is under 55 or over 305 degrees.
			if (Quadcopter.transform.localEulerAngles.x > 305 || !(Quadcopter.transform.localEulerAngles.x >= 55)) {
				Vector3 angles = transform.localEulerAngles;
				angles.y = -Quadcopter.transform.localEulerAngles.x + up_down_a;
				transform.localEulerAngles = angles;
			}
		}else{
            up_down = -joystick_Center.GetComponent<Joystick_Camera_FPV>().position.y;
            up_down_a = Mathf.Clamp (up_down + up_down_a, 0f, 85f);
			reset_cam = joystick_Center.GetComponent<Joystick_Camera_FPV>().reset_cam;
			// Applied after the clamp, so a reset wins over that frame's stick input.
			if (reset_cam) up_down_a = 0;
            if (!(Quadcopter.transform.localEulerAngles.x > 305)) {
                if (Quadcopter.transform.localEulerAngles.x >= 55f) return;
            }
            Vector3 angles = transform.localEulerAngles;
            angles.y = -Quadcopter.transform.localEulerAngles.x + up_down_a;
            transform.localEulerAngles = angles;
		}
	}
}
