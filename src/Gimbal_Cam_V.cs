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
            // The gyro value is added every frame rather than assigned, so the offset keeps moving
            // while tilted and stays within 0 to 85 degrees.
            float fam = -Input.gyro.attitude.eulerAngles.x - 90f;
			up_down_a = Mathf.Clamp (fam + up_down_a, 0f, 85f);
			// This is the same 55-degree pitch window as the joystick branch, written as one test.
			if (Quadcopter.transform.localEulerAngles.x > 305 || !(Quadcopter.transform.localEulerAngles.x >= 55)) {
				float a1 = -Quadcopter.transform.localEulerAngles.x + up_down_a;
				Vector3 ahalf2 = transform.localEulerAngles;
				float ahalf2y;
                ahalf2.y = ahalf2y = a1;
                transform.localEulerAngles = ahalf2;	
			}
		}else{
            // Joystick y is also accumulated per frame, so holding the stick keeps panning until
            // the clamp stops it.
            float fam = -joystick_Center.GetComponent<Joystick_Camera_FPV>().position.y;
            up_down_a = Mathf.Clamp (fam + up_down_a, 0f, 85f);
			reset_cam = joystick_Center.GetComponent<Joystick_Camera_FPV>().reset_cam;
			if (reset_cam) up_down_a = 0;
            if (!(Quadcopter.transform.localEulerAngles.x > 305)) {
                if (Quadcopter.transform.localEulerAngles.x >= 55f) return;
            }
			float ahalf1 = -Quadcopter.transform.localEulerAngles.x + up_down_a;
            Vector3 ahalf2 = transform.localEulerAngles;
            float ahalf2y;
            ahalf2.y = ahalf2y = ahalf1;
            transform.localEulerAngles = ahalf2;			
		}
	}
}
