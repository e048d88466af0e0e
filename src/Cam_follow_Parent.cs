/*
 * Each LateUpdate, after objects have moved in Update, snaps this object onto follow_Object's
 * position and eases its yaw toward the target's yaw.
 */
using System;
using UnityEngine;

[Serializable]
public class Cam_follow_Parent : MonoBehaviour
{
    public Transform follow_Object;
    private Transform thisTransform;
    private Vector2 angularvelocity;
    public float rotationDamping = 3f;

	public virtual void  Start ()
	{
		thisTransform = this.transform;
	}
	
	public virtual void  LateUpdate ()
	{
	    float yaw = this.transform.eulerAngles.y;
	    float follow_yaw = follow_Object.eulerAngles.y;
	    
	    Vector3 position = transform.position;
	    position.x = follow_Object.transform.position.x;
	    transform.position = position;
	    
	    position = transform.position;
	    position.y = follow_Object.transform.position.y;
	    transform.position = position;
	    
	    position = transform.position;
	    position.z = follow_Object.transform.position.z;
	    transform.position = position;
	    
	    // LerpAngle takes the short way across 0/360; with rotationDamping 3 at 60 frames per
	    // second, t is 0.05, closing 5% of the remaining yaw gap each frame.
	    yaw = Mathf.LerpAngle(yaw, follow_yaw, rotationDamping * Time.deltaTime);
	    
	    Vector3 angles = transform.eulerAngles;
	    angles.y = yaw;
	    transform.eulerAngles = angles;
	}
	
	public virtual void  Main ()
	{
	    
	}
}
