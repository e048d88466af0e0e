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
	    float yy = this.transform.eulerAngles.y;
	    float yy2 = follow_Object.eulerAngles.y;
	    
	    Quaternion rotation;
	    
	    // Position is copied exactly each frame. Only yaw is smoothed.
	    float px = follow_Object.transform.position.x;
	    Vector3 p1 = transform.position;
	    p1.x = px;
	    transform.position = p1;
	    
	    float py = follow_Object.transform.position.y;
	    Vector3 p2 = transform.position;
	    p2.y = py;
	    transform.position = p2;
	    
	    float pz = follow_Object.transform.position.z;
	    Vector3 p3 = transform.position;
	    p3.z = pz;
	    transform.position = p3;
	    
	    // LerpAngle takes the short way across 360. With damping 3 at 60 fps, 0.05 of the
	    // remaining gap closes per frame.
	    yy = Mathf.LerpAngle(yy, yy2, rotationDamping * Time.deltaTime);
	    
	    rotation = Quaternion.Euler(0, yy, 0);
	    float yy3 = yy;
	    // Only y changes. The camera keeps its own x and z tilt.
	    Vector3 v = transform.eulerAngles;
	    v.y =  yy3 ;
	    transform.eulerAngles = v;
	}
	
	public virtual void  Main ()
	{
	    
	}
}
