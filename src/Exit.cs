/*
 * On Escape, adds the seconds spent since Start to the stored trial time for scene 1 or 2, then
 * loads level 6.
 */
using UnityEngine;

[System.Serializable]
public class Exit : MonoBehaviour {

int scene_selected;
int Trial_Time_1;
int Trial_Time_2;
float scene_time;
	
	// Use this for initialization
	public virtual void Start () {
	 scene_selected = PlayerPrefs.GetInt("Scene");
	 Trial_Time_1 = PlayerPrefs.GetInt("Scene_Try_Time_S1");
	 Trial_Time_2 = PlayerPrefs.GetInt("Scene_Try_Time_S2");
	 scene_time = Time.time;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
		// Totals already at 120 or more stop growing; e.g. stored 100 plus 30 seconds saves 130,
		// truncated to int.
		if (scene_selected ==1 && Trial_Time_1 < 120) PlayerPrefs.SetInt("Scene_Try_Time_S1",(int)(Trial_Time_1+Time.time-scene_time));
		if (scene_selected ==2 && Trial_Time_2 < 120) PlayerPrefs.SetInt("Scene_Try_Time_S2",(int)(Trial_Time_2+Time.time-scene_time));
		    Application.LoadLevel(6);
		}
	}
}
