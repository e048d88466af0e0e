/*
 * Hides this object once coll_back becomes 1 and, five seconds later, adds to the current scene's
 * stored try time and loads scene 0. The trigger callbacks only clear coll on contact and restore
 * it on exit.
 */
using System;
using UnityEngine;

[Serializable]
public class Prop : MonoBehaviour
{
	public int coll;
	public int coll_back;
	public float coll_time;
	public int count;
    int scene_selected;
    int Trial_Time_1, Trial_Time_2;
	
	public void  Start (){
		coll = 1;
		coll_back = 0;
		coll_time = 0;
		count = 0;
        scene_selected = PlayerPrefs.GetInt("Scene");
        Trial_Time_1 = PlayerPrefs.GetInt("Scene_Try_Time_S1");
        Trial_Time_2 = PlayerPrefs.GetInt("Scene_Try_Time_S2");
    }
	public void  Update (){
		
	}

	public void  LateUpdate (){
	   if(coll_back == 1) {
		   GetComponent<Renderer>().enabled = false;
			// count makes the deadline get set only once; for example, coll_back set at Time.time
			// 30 gives coll_time 35 and a reload on the first frame after 35.
			if(count == 0)
		   {
				coll_time = Time.time + 5;
				count ++;
			}
		   
            if (Time.time <= coll_time)
            { }
            else
            {
                // Try time is updated only for scenes 1 and 2, and only while that scene's stored
                // value is below 120.
                if (scene_selected == 1 && Trial_Time_1 < 120) PlayerPrefs.SetInt("Scene_Try_Time_S1", (int)(Trial_Time_1 + Time.time));
                if (scene_selected == 2 && Trial_Time_2 < 120) PlayerPrefs.SetInt("Scene_Try_Time_S2", (int)(Trial_Time_2 + Time.time));
                Application.LoadLevel(0);
            }
        }
	}
		
	void  OnTriggerEnter ( Collider  other  ){
		// Hits in the first two seconds after the level loads or with Challenge-tagged objects are
		// ignored.
		if(Time.timeSinceLevelLoad <= 2 || other.gameObject.CompareTag("Challenge")) { 
			
		} else {
		coll = 0;
		}
	}
	
	void  OnTriggerExit (Collider  other  ){
		if(Time.timeSinceLevelLoad <= 2 || coll_back != 0) { 
			} else {
				coll = 1;
				}
	}
}
