/*
 * Has only empty Start and Update methods, so it has no effect.
 */
using UnityEngine;

[System.Serializable]
public class Camera_tilt  : MonoBehaviour {
		public void Start() {
  		
		}

		public void Update () {

}}
