/*
 * Each frame sets this object's local x rotation to the negated pitch read from the
 * Quad_Dynamics_independent_propeller on quad, keeping its other angles.
 */
using System;
using UnityEngine;

[Serializable]
public class Att_pitch : MonoBehaviour
{
    public Transform quad;
	public virtual void  Start ()
	{
	    
	}
	
	public virtual void  Update ()
	{
	    float pitch = -((Quad_Dynamics_independent_propeller) quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).pitch;
	    Vector3 rot = this.transform.localEulerAngles;
	    rot.x = pitch;
	    this.transform.localEulerAngles = rot;
	}
	
	public virtual void  Main ()
	{
	    
	}
}
