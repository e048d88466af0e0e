using UnityEngine;

/// <summary>
/// The FPV camera's touch pad. position is a Joystick's; reset_cam is true during the frame in
/// which a second tap in a row begins on the pad.
/// </summary>
[System.Serializable]
public class Joystick_Camera_FPV : Joystick {
	public bool reset_cam;

	public override void Update() {
		base.Update();
		reset_cam = false;
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && touch.tapCount == 2 && guiTexture.HitTest(touch.position))
				reset_cam = true;
		}
	}
}
