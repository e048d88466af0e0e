using UnityEngine;

/// <summary>
/// Whether the app is paid for: only when the store has saved "Subscribed" or "Purchase Success"
/// under "Inventory", the test the smart-mode buttons make. Set in Awake so advertise.Start sees it.
/// </summary>
[System.Serializable]
public class Setting_up_defaults : MonoBehaviour {
	public bool ispro;

	public virtual void Awake() {
		string inventory = PlayerPrefs.GetString("Inventory");
		ispro = inventory == "Subscribed" || inventory == "Purchase Success";
	}
}
