/*
 * Each frame sets this object's world y rotation, not a local one, to the negated roll read from
 * the Quad_Dynamics_independent_propeller on quad.
 */
using System;
using UnityEngine;

[Serializable]
public class Att_roll : MonoBehaviour
{
    public Transform quad;
	public virtual void  Start ()
	{
	    
	}
	
	public virtual void  Update ()
	{
	    float roll = -((Quad_Dynamics_independent_propeller) quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).roll;
	    Vector3 rot = this.transform.eulerAngles;
	    rot.y = roll;
	    this.transform.eulerAngles = rot;
	}
	
	public virtual void  Main ()
	{
	    
	}
}
