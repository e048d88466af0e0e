/*
 * Each frame, reads the integer quad_selected from the Quad_Select component on quad_s. For the
 * values 0, 1 and 2 it moves this object to a fixed local position and sets the red, green and
 * blue of its first two materials, leaving alpha untouched. Any other value leaves the position
 * and colors as they were.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Gimbal_Location_S  : MonoBehaviour {
    public Transform quad_s;

	public void Update() {
		// Values 0 and 2 use the same dark grey pair, 0.05 and 0.1, and differ only in position.
		if((quad_s.GetComponent(typeof(Quad_Select)) as Quad_Select).quad_selected==0)
		{
		
		Vector3 position = transform.localPosition;
		position.x = 0;
		position.y = 0.1341f;
		position.z = 0.1152f;
		transform.localPosition = position;

		Color color0 = transform.renderer.materials[0].color;
		color0.r=0.05f;
		color0.g=0.05f;
		color0.b=0.05f;
		transform.renderer.materials[0].color = color0;

		Color color1 = transform.renderer.materials[1].color;
		color1.r=0.1f;
		color1.g=0.1f;
		color1.b=0.1f;
		transform.renderer.materials[1].color = color1;

		}
		
		
		// Value 1 is the only case with light colors, 0.9 and 0.5.
		if((quad_s.GetComponent(typeof(Quad_Select)) as Quad_Select).quad_selected==1)
		{
		
		Vector3 position = transform.localPosition;
		position.x = 0;
		position.y = 0.1183f;
		position.z = 0.051f;
		transform.localPosition = position;

		Color color0 = transform.renderer.materials[0].color;
		color0.r=0.9f;
		color0.g=0.9f;
		color0.b=0.9f;
		transform.renderer.materials[0].color = color0;
		Color color1 = transform.renderer.materials[1].color;
		color1.r=0.5f;
		color1.g=0.5f;
		color1.b=0.5f;
		transform.renderer.materials[1].color = color1;

		}
		if((quad_s.GetComponent(typeof(Quad_Select)) as Quad_Select).quad_selected==2)
		{
		
		Vector3 position = transform.localPosition;
		position.x = 0;
		position.y = 0.123f;
		position.z = 0.052f;
		transform.localPosition = position;
		Color color0 = transform.renderer.materials[0].color;
		color0.r=0.05f;
		color0.g=0.05f;
		color0.b=0.05f;
		transform.renderer.materials[0].color = color0;

		Color color1 = transform.renderer.materials[1].color;
		color1.r=0.1f;
		color1.g=0.1f;
		color1.b=0.1f;
		transform.renderer.materials[1].color = color1;
		
		}

	}
}
