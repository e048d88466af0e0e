using UnityEngine;

[System.Serializable]
public class Settings : MonoBehaviour
{
    private int scene_selected;
    private int Trial_Time_1; //how long the player did survive before during one scene 
    private int Trial_Time_2;
    private float scene_time;
 
	int height_pos;
	int width_pos;
	public virtual void Start()
    {
       scene_selected =  PlayerPrefs.GetInt("Scene");

       Trial_Time_1 = PlayerPrefs.GetInt("Scene_Try_Time_S1");
       Trial_Time_2 = PlayerPrefs.GetInt("Scene_Try_Time_S2");
       scene_time = Time.time;
    }

	public virtual void LateUpdate () {
		float x = Screen.width / 7.5f;
		Rect scale = guiTexture.pixelInset;
		scale.width  = x;
		guiTexture.pixelInset = scale;
		
		float y = Screen.width / 25.6f;
		scale = guiTexture.pixelInset;
		scale.height  = y;
		guiTexture.pixelInset = scale;
		
		width_pos= (int)(Screen.height / 4.2f);
		height_pos = Screen.height / 60;
		
		// Centres the button, then shifts it right by a quarter of the screen height; on 1280x720
		// that is 640 - 85 + 171 = 726.
		float w = Screen.width / 2 - guiTexture.pixelInset.width / 2 + width_pos;
		scale = guiTexture.pixelInset;
		scale.x = w;
		guiTexture.pixelInset = scale;
		
		int h = height_pos;
		scale = guiTexture.pixelInset;
		scale.y = h;
		guiTexture.pixelInset = scale;
	}
	
	public virtual void Update(){
		if(Input.touchCount > 0){
			for(int i = 0; i < Input.touchCount ; i ++){
			Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began){ 
					if(guiTexture.HitTest(touch.position)) execute_settings();
				}
			}
		}
		
			// The settings input does the same as a tap.
			if (Input.GetButtonDown ("Settings")) execute_settings();
		
	}
		
	public virtual void execute_settings()
    {
         // Saves only for scenes 1 and 2, and only while the stored total is under 120 seconds.
         // The saved value is the total read at Start plus the seconds since Start, cut to whole
         // seconds, e.g. 100 + 35.7 gives 135.
         if(scene_selected == 1)//if scene one is selected
                 if(Trial_Time_1 < 120) // check if trial time is smaller than 2 minutes.
                    PlayerPrefs.SetInt("Scene_Try_Time_S1",(int)(Trial_Time_1 + Time.time - scene_time));
                    //this calculation the time3 how long the player played in the scene before he changes the scene
         if(scene_selected == 2)//same as above but for the other scene.
                 if(Trial_Time_2 < 120)
                    PlayerPrefs.SetInt("Scene_Try_Time_S2",(int)(Trial_Time_2 + Time.time - scene_time));
         // Loads the settings screen, build index 1, even when no time was saved.
         Application.LoadLevel(1);
    }
}
