using UnityEngine;

/// <summary>
/// The challenge rectangle: Pass_th_Coll turns true once something enters its trigger.
/// </summary>
[System.Serializable]
public class Pass_through_Rect : MonoBehaviour {
	public bool Pass_th_Coll;

	void OnTriggerEnter(Collider other) {
		Pass_th_Coll = true;
	}
}
