using UnityEngine;

/// <summary>
/// The UAV choice: the quad saved under "Quad" by the settings screen.
/// </summary>
[System.Serializable]
public class Quad_Select : MonoBehaviour {
	public int quad_selected;

	public virtual void Start() {
		quad_selected = PlayerPrefs.GetInt("Quad");
	}
}
