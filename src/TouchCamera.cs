/*
 * Enumerates three axes and the touch-input phases of a camera controller, from first touch to
 * release.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z,
}

[Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers,
}
