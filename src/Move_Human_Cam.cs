using UnityEngine;

/// <summary>
/// Walk mode of the person holding the controller. While acc_move is on, the device's tilt walks
/// the person over the ground at 1.5 m/s a full tilt: x sideways, y plus the 0.4 level offset of tilt flying forward.
/// </summary>
[System.Serializable]
public class Move_Human_Cam : MonoBehaviour {
	public bool acc_move;

	public virtual void Update() {
		if (acc_move) {
			Vector3 step = transform.right * Input.acceleration.x + transform.forward * (Input.acceleration.y + 0.4f);
			step.y = 0;
			transform.position = transform.position + step * 1.5f * Time.deltaTime;
		}
	}
}
