using UnityEngine;

/// <summary>
/// The challenge landing pad: coll_stay_check is true while a body rests on it.
/// </summary>
[System.Serializable]
public class Landing_Rect : MonoBehaviour {
	public bool coll_stay_check;

	void OnCollisionStay(Collision collision) {
		coll_stay_check = true;
	}

	void OnCollisionExit(Collision collision) {
		coll_stay_check = false;
	}
}
