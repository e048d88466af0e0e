/*
 * Each frame sets this object's local z rotation to the yaw read from the
 * Quad_Dynamics_independent_propeller on quad, without negating it.
 */
using System;
using UnityEngine;

[Serializable]
public class Att_yaw : MonoBehaviour
{
    public Transform quad;
	public virtual void  Start ()
	{
	    
	}
	
	public virtual void  Update ()
	{
	    float yaw = ((Quad_Dynamics_independent_propeller) quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).yaw;
	    Vector3 rot = this.transform.localEulerAngles;
	    rot.z = yaw;
	    this.transform.localEulerAngles = rot;
	}
	
	public virtual void  Main ()
	{
	    
	}
}
