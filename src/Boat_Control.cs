/*
 * Pushes three rigidbodies forward along their own z axis and turns them about y every frame;
 * Boat_1 gets three times the force and torque.
 */
using System;
using UnityEngine;

[Serializable]
public class Boat_Control : MonoBehaviour
{
    public Transform Boat_1;
    public Transform Boat_2;
    public Transform Boat_3;

	public virtual void  Start ()
	{
	    
	}
	
	public virtual void  LateUpdate ()
	{
	    Boat_1.rigidbody.AddRelativeForce(0, 0, 15000 * Time.deltaTime);
	    
	    // Time.deltaTime multiplies only the zero z argument, so the torque does not scale with
	    // frame time.
	    Boat_1.rigidbody.AddRelativeTorque(0, -150, 0 * Time.deltaTime);
	    
	    Boat_2.rigidbody.AddRelativeForce(0, 0, 5000 * Time.deltaTime);
	    
	    Boat_2.rigidbody.AddRelativeTorque(0, -50, 0 * Time.deltaTime);
	    
	    Boat_3.rigidbody.AddRelativeForce(0, 0, 5000 * Time.deltaTime);
	    
	    Boat_3.rigidbody.AddRelativeTorque(0, -50, 0 * Time.deltaTime);
	}
	
	public virtual void  Main ()
	{
	    
	}
}
