/*
 * Copies the negated roll of the quadcopter onto this transform's local x each frame, while that
 * roll is under 55 or over 305 degrees.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Gimbal_Cam_H : MonoBehaviour
{
	public Transform Quadcopter;
	
	public void  Start (){
	}
	
	public void  Update (){
        if (!(Quadcopter.transform.localEulerAngles.z > 305)) {
            if (Quadcopter.transform.localEulerAngles.z >= 55f) return;
        }
        Vector3 angles = transform.localEulerAngles;
        angles.x = -Quadcopter.transform.localEulerAngles.z;
        transform.localEulerAngles = angles;
	}
}
