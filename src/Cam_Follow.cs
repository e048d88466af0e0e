using System;
using UnityEngine;

[Serializable]
public class Cam_Follow : MonoBehaviour
{
    public float follow_height;
    public float follow_distance;

	/// <summary>
	/// Applied once. The camera moves up by follow_height and back along world z by
	/// follow_distance, and Update never moves it again.
	/// </summary>
	public virtual void  Start ()
	{
        float yy = this.transform.position.y + follow_height;
	    Vector3 v = this.transform.position;
	    v.y = yy;
	    this.transform.position = v;
        float zz = this.transform.position.z - follow_distance;
	    Vector3 v2 = this.transform.position;
	    v2.z = zz;
	    this.transform.position = v2;
	}
	
	public virtual void  Update ()
	{
	    
	}
	
	public virtual void  Main ()
	{
	    
	}
}
