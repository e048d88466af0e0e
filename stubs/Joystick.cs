// Stand-in for the touch-pad Joystick of the engine's mobile assets: a pad on its own GUITexture.
// While a finger that began on the pad is down, position is its offset from the pad's centre
// divided by half the pad's size, each axis kept within -1..1; (0, 0) once it lifts.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Vector2 position;
    int finger = -1;

    public virtual void Update()
    {
        position = new Vector2(0, 0);
        Rect pad = guiTexture.pixelInset;
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) finger = touch.fingerId;
            if (touch.fingerId != finger) continue;
            if (touch.phase == TouchPhase.Ended) { finger = -1; continue; }
            Vector3 origin = transform.position;
            float x = (touch.position.x - origin.x * Screen.width - pad.x - pad.width / 2) / (pad.width / 2);
            float y = (touch.position.y - origin.y * Screen.height - pad.y - pad.height / 2) / (pad.height / 2);
            position = new Vector2(Mathf.Clamp(x, -1, 1), Mathf.Clamp(y, -1, 1));
        }
    }
}
