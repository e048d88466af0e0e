/*
 * Spins this object about its local Z axis each frame by the Throttle axis times 100 degrees.
 */
using System;
using UnityEngine;

[Serializable]
public class Propeller : MonoBehaviour
{
	
	
	public void  Start (){
		
		
	}
	
	
	
	
	public void  Update (){
		
		transform.Rotate(0,0, -(Input.GetAxis("Throttle")*100));  
		
		
		
	}
	

}
