/*
 * Moves this object once at start, up by follow_height and back along world z by follow_distance;
 * it does not follow anything later, since Update is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class Cam_Follow : MonoBehaviour
{
    public float follow_height;
    public float follow_distance;

	public virtual void  Start ()
	{
	    Vector3 position = this.transform.position;
	    position.y += follow_height;
	    this.transform.position = position;
	    position = this.transform.position;
	    position.z -= follow_distance;
	    this.transform.position = position;
	}
	
	public virtual void  Update ()
	{
	    
	}
	
	public virtual void  Main ()
	{
	    
	}
}
