/*
 * When a touch begins on this object's GUITexture, hides the text object and records the dismissal
 * in PlayerPrefs. The key it sets to 1 depends on the display_default flag of the advertise
 * component.
 */
using UnityEngine;
[System.Serializable]
public class Never_show : MonoBehaviour {
	public Transform Text_pro;
	public Transform advertise_control;
	public virtual void Start() {
	}

	public virtual void Update() {
		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began) {
					if (guiTexture.HitTest(touch.position)) {
						Text_pro.gameObject.SetActive(false);
						if (!((advertise)(advertise_control.GetComponent(typeof(advertise)))).display_default) {
							PlayerPrefs.SetInt("Pro_Text_Show_net", 1);
						}
						else {
							PlayerPrefs.SetInt("Pro_Text_Show", 1);
						}
					}
				}
			}
		}
	}

	public virtual void Main() {
	}

}
