/*
 * Each physics step, adds the FPV joystick's inverted vertical input to the pitch, clamped to ±85
 * degrees.
 */
using UnityEngine;

[System.Serializable]
public class Camera_rotate_Gimbal  : MonoBehaviour {
	public Transform joystick_Center; 
private float up_down; private float up_down_a; private bool reset_cam; 

		public void Start() {
  		
		}

		public void FixedUpdate () {
		up_down = -(joystick_Center.GetComponent(typeof(Joystick_Camera_FPV)) as Joystick_Camera_FPV).position.y; // Move 
  		up_down_a = Mathf.Clamp(up_down +up_down_a, -85, 85);
		Vector3 angles = transform.localEulerAngles;
		angles.x = up_down_a;
		transform.localEulerAngles = angles;
		reset_cam =  (joystick_Center.GetComponent(typeof(Joystick_Camera_FPV)) as Joystick_Camera_FPV).reset_cam;
		// The reset comes after the rotation is applied, so the return to level shows on the next
		// step.
		if (reset_cam)  up_down_a  = 0;
}}
