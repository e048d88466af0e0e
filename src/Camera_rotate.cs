/*
 * Each physics step, turns this transform using the joystick or, when both VR flags are set, the
 * device gyro. Yaw stays within ±60 degrees. The saved FPV tilt shifts the pitch window, and the
 * joystick's reset flag recentres the view.
 */
using UnityEngine;

[System.Serializable]
public class Camera_rotate  : MonoBehaviour {
	public Transform joystick_Center; 
private float up_down; private float right_left; private float up_down_a; private float right_left_a; private bool reset_cam; 	private bool VR_on; private bool VR_on_HT; public Transform VR_track_FPV; public int tilt_angle;

		public void Start() {
		if (PlayerPrefs.GetInt("Camera_VR")==1) VR_on = true;	else	 VR_on = false;
		tilt_angle = PlayerPrefs.GetInt("Camera_FPV_Tilt");
		}

		public void FixedUpdate () {

  if (VR_on && VR_on_HT)
  {
   up_down = -Input.gyro.attitude.eulerAngles.x; 
 right_left = -Input.gyro.attitude.eulerAngles.y;
 	Vector3 trackAngles = VR_track_FPV.localEulerAngles;
 	trackAngles.x = 85;
 	VR_track_FPV.localEulerAngles = trackAngles;
   		right_left_a = Mathf.Clamp(right_left, -60, 60);  up_down_a = Mathf.Clamp(up_down, -85, 85);
  
  
  }	else{
		up_down = -(joystick_Center.GetComponent(typeof(Joystick_Camera_FPV)) as Joystick_Camera_FPV).position.y; // Move 
 		right_left = (joystick_Center.GetComponent(typeof(Joystick_Camera_FPV)) as Joystick_Camera_FPV).position.x;
 		// Joystick input is added every step, so holding the stick keeps turning. With tilt_angle
 		// 20, the stored pitch runs from -65 to 105.
 		right_left_a = Mathf.Clamp(right_left +right_left_a, -60, 60);  up_down_a = Mathf.Clamp(up_down +up_down_a, -85+tilt_angle, 85+tilt_angle);
		 reset_cam =  (joystick_Center.GetComponent(typeof(Joystick_Camera_FPV)) as Joystick_Camera_FPV).reset_cam;
 }

Vector3 angles = transform.localEulerAngles;
// Subtracting the tilt maps that window back to -85..85 applied degrees.
angles.x = up_down_a-tilt_angle;  
transform.localEulerAngles = angles;
angles = transform.localEulerAngles;
angles.y = right_left_a;
transform.localEulerAngles = angles;
		if (reset_cam)
		{
 		// Setting the stored pitch to the saved tilt makes the applied pitch 0 from the next step.
 		up_down_a = PlayerPrefs.GetInt("Camera_FPV_Tilt");
  		right_left_a  = 0;

		}
}}
