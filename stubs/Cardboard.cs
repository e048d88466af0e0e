// Stand-in for the Cardboard VR SDK: the VR switch and the head that follows a target camera and
// turns with the phone's gyroscope. No stereo view is drawn.
using UnityEngine;

public class Cardboard : MonoBehaviour
{
    public bool VRModeEnabled;
}

public class CardboardHead : MonoBehaviour
{
    public Transform target;
    public bool trackRotation = true;
    public bool enableHeadTracking = true;

    void LateUpdate()
    {
        if (target == null) return;
        transform.position = target.position;
        transform.rotation = trackRotation && enableHeadTracking ? Input.gyro.attitude : target.rotation;
    }
}
