/*
 * Lets the player cycle the flight view among several cameras, in normal or Cardboard VR mode.
 * Start reads the saved settings, sets up either the VR rig or the flat view with its
 * advertisement, turns the saved camera choice into count and shows that camera. From then on
 * count holds the index of the next camera to show. Each change_camera call, from a touch on the
 * button texture or the Next button, shows that camera and advances count. LateUpdate rescales the
 * button and label to the screen every frame and, in VR, writes the flight mode and the trial
 * countdown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Camera_GUI_Change_button : MonoBehaviour {
    private int screen_center_width;
    public GUISkin customSkin;
    /// <summary>
    /// change_camera reads cams[0] to cams[7]. Some are shown in pairs: 0 and 1 at eye level, 3 and
    /// 7 for the gimbal, and 4 and 5 for follow.
    /// </summary>
    public Transform[] cams = new Transform[7];
    public Transform Camera_VR;
    /// <summary>
    /// Index into cams of the camera the next change_camera call will show. Index 1 is never used
    /// because cams[1] only appears alongside cams[0].
    /// </summary>
    private int count;
    public Transform joystick_cam;
    /// <summary>
    /// Copy of count taken at the start of change_camera, so it names the camera currently shown.
    /// The VR switch reads it after count has moved on.
    /// </summary>
    public int cam_sel;
    public bool VR_on;
    public Transform Attitude_Camera;
    public Transform Advertisement;
    public Transform VR_Text_Display;
    public Transform quad;
    /// <summary>
    /// Saved selection from the Camera preference. It indexes camera_selected, whose order (0 to 4)
    /// does not match the cams indices.
    /// </summary>
    public int camera_change;
    private string[] camera_selected = new string[]{"Eye Level", "First Person View 1", "Gimbal", "Follow", "First Person View 2"};
    /// <summary>
    /// Distance of the button below the top edge. It is zero until the first LateUpdate sets it to
    /// a sixth of the screen height, so Start places the texture's y at Screen.height.
    /// </summary>
    private int height_pos;
    /// <summary>
    /// Time.time when an unpurchased session began. reset_VR counts the trial from it.
    /// </summary>
    private float VR_start_time;
    private bool VR_Purchased;

    public virtual void Start () {
        
        // A missing key reads as 0, so only an explicit 1 counts as purchased. Every other value
        // starts the trial clock.
        if (PlayerPrefs.GetInt ("Enable_VR_purchased") != 1) {
            VR_start_time = Time.time;
            VR_Purchased = false;
        } else if (PlayerPrefs.GetInt ("Enable_VR_purchased") == 1) {
            VR_Purchased = true;
        }
        
        if (PlayerPrefs.GetInt ("Camera_VR") == 1) {
            VR_on = true;
        } else 
        VR_on = false;
        
        // VR mode disables the attitude camera and hides the advertisement. Flat mode shows the
        // advertisement, and the attitude camera unless the settings turned it off.
        if (VR_on == true) {
            Camera_VR.gameObject.SetActive (true);
            (Camera_VR.GetComponent (typeof(Cardboard)) as Cardboard).VRModeEnabled = true;
            Attitude_Camera.camera.enabled = false;
            Advertisement.gameObject.SetActive (false);
        } else {
            (Camera_VR.GetComponent (typeof(Cardboard)) as Cardboard).VRModeEnabled = false;
            Camera_VR.gameObject.SetActive (false);
            // Any stored value other than "Off" leaves the attitude camera enabled.
            Attitude_Camera.camera.enabled = PlayerPrefs.GetString ("Attitude_Indicator") != "Off";
            Advertisement.gameObject.SetActive (true);
        }
        
        camera_change = PlayerPrefs.GetInt ("Camera");
        // Places the label and the button at the horizontal centre near the top. LateUpdate
        // repeats this every frame with screen-relative sizes.
        screen_center_width = Screen.width / 2;
        var tempWidth = Screen.width / 2;
        var tempOffset = guiText.pixelOffset;
        tempOffset.x = tempWidth;
        guiText.pixelOffset = tempOffset;
        var tempHeight = Screen.height - 20;
        tempOffset = guiText.pixelOffset;
        tempOffset.y = tempHeight;
        guiText.pixelOffset = tempOffset;
        var tempx = Screen.width / 2 - guiTexture.pixelInset.width / 2;
        var tempInset = guiTexture.pixelInset;
        tempInset.x = tempx;
        guiTexture.pixelInset = tempInset;
        var tempi = Screen.height - (height_pos);
        tempInset = guiTexture.pixelInset;
        tempInset.y = tempi;
        guiTexture.pixelInset = tempInset;
        count = camera_change;
        // The label shows the saved camera's name until flat-mode change_camera replaces it. The
        // VR branch never writes this label, so the name stays there.
        guiText.text = camera_selected [camera_change];
        // Maps the saved selection onto cams indices by skipping 1: 0→0, 1→2, 2→3, 3→4, 4→5.
        if (count >= 1) {
            count = count + 1;
        }
        // The VR cycle has FPV 2 as cams[6] and no Follow camera, which starts at eye level.
        if (VR_on == true && count >= 4) count = count == 5 ? 6 : 0;
        // Shows the saved camera and leaves count on its successor. For example, saved 2 (Gimbal)
        // gives count 3, which shows cams[3] and cams[7] and sets count to 4.
        change_camera ();
    }

    public virtual void LateUpdate () {
        var tempwidth = Screen.width / 7.5f;
        var tempInset = guiTexture.pixelInset;
        tempInset.width = tempwidth;
        guiTexture.pixelInset = tempInset;
        // For a 1280×720 screen: button 170.7 wide and 50 high (1280/25.6), its y at 720 − 120 =
        // 600, label y at 700, and font size 32.
        var tempheight = Screen.width / (512 / 20.0f);
        tempInset = guiTexture.pixelInset;
        tempInset.height = tempheight;
        guiTexture.pixelInset = tempInset;
        height_pos = Screen.height / 6;
        var tempWidth = Screen.width / 2;
        var tempOffset = guiText.pixelOffset;
        tempOffset.x = tempWidth;
        guiText.pixelOffset = tempOffset;
        var tempHeight = Screen.height - (Screen.height / 36.0f);
        tempOffset = guiText.pixelOffset;
        tempOffset.y = tempHeight;
        guiText.pixelOffset = tempOffset;
        guiText.fontSize = Screen.width / 40;
        var tempx = Screen.width / 2 - guiTexture.pixelInset.width / 2;
        tempInset = guiTexture.pixelInset;
        tempInset.x = tempx;
        guiTexture.pixelInset = tempInset;
        var tempi = Screen.height - (height_pos);
        tempInset = guiTexture.pixelInset;
        tempInset.y = tempi;
        guiTexture.pixelInset = tempInset;
        
        // GUI_VR_Text runs first so that, late in a trial, reset_VR's countdown overwrites the
        // flight-mode text in the same frame.
        if (VR_on == true) {
            GUI_VR_Text ();
            reset_VR ();
        }
    }
    
    
    public virtual void Update () {
        // Every touch that begins inside the button texture advances the camera once. Two fingers
        // landing on it in the same frame therefore move on two cameras.
        if (Input.touchCount > 0) {
            for (var i = 0; i < Input.touchCount; i++) {
                var touch = Input.GetTouch (i);
                if (touch.phase == TouchPhase.Began) {
                    if (guiTexture.HitTest (touch.position)) {
                        change_camera ();
                    }
                }
            }
        }
        if (Input.GetButtonDown ("Next")) {
            change_camera ();
        }
    }
    
    /// <summary>
    /// Shows the camera at count and sets count to the next one. The flat cycle is 0→2→3→4→5→0, and
    /// the VR cycle is 0→2→3→6→0.
    /// </summary>
    public virtual void change_camera () {
        cam_sel = count;
        
        
        // In flat mode the VR status text is cleared. The joystick camera stays active for eye
        // level, FPV 1 and gimbal, and is hidden for follow and FPV 2.
        if (VR_on == false) {
            VR_Text_Display.guiText.fontSize = Screen.height / 30;
            VR_Text_Display.guiText.text = String.Empty;
            if (count == 0) { // for the eye level camera only
                cams [0].gameObject.SetActive (true);
                cams [1].gameObject.SetActive (true);
                cams [2].gameObject.SetActive (false);
                cams [3].gameObject.SetActive (false);
                cams [4].gameObject.SetActive (false);
                cams [5].gameObject.SetActive (false);
                cams [6].gameObject.SetActive (false);
                cams [7].gameObject.SetActive (false);
                joystick_cam.gameObject.SetActive (true);
                count = 2;
                guiText.text = "Camera Eye Level";
            } else if (count == 2) { // for the FPV 1 camera only
                cams [0].gameObject.SetActive (false);
                cams [1].gameObject.SetActive (false);
                cams [2].gameObject.SetActive (true);
                cams [3].gameObject.SetActive (false);
                cams [4].gameObject.SetActive (false);
                cams [5].gameObject.SetActive (false);
                cams [6].gameObject.SetActive (false);
                cams [7].gameObject.SetActive (false);
                joystick_cam.gameObject.SetActive (true);
                count = 3;
                guiText.text = "Camera FPV 1";
            } else if (count == 3) { // for the Gimbal only
                cams [0].gameObject.SetActive (false);
                cams [1].gameObject.SetActive (false);
                cams [2].gameObject.SetActive (false);
                cams [3].gameObject.SetActive (true);
                cams [4].gameObject.SetActive (false);
                cams [5].gameObject.SetActive (false);
                cams [6].gameObject.SetActive (false);
                cams [7].gameObject.SetActive (true);
                joystick_cam.gameObject.SetActive (true);
                count = 4;
                guiText.text = "Camera Gimbal";
            } else if (count == 4) { // for the Follow camera only
                cams [0].gameObject.SetActive (false);
                cams [1].gameObject.SetActive (false);
                cams [2].gameObject.SetActive (false);
                cams [3].gameObject.SetActive (false);
                cams [4].gameObject.SetActive (true);
                cams [5].gameObject.SetActive (true);
                cams [6].gameObject.SetActive (false);
                cams [7].gameObject.SetActive (false);
                joystick_cam.gameObject.SetActive (false);
                count = 5;
                guiText.text = "Camera Follow";
            } else if (count == 5) { // for the FPV 2 camera only
                cams [0].gameObject.SetActive (false);
                cams [1].gameObject.SetActive (false);
                cams [2].gameObject.SetActive (false);
                cams [3].gameObject.SetActive (false);
                cams [4].gameObject.SetActive (false);
                cams [5].gameObject.SetActive (false);
                cams [6].gameObject.SetActive (true);
                cams [7].gameObject.SetActive (false);
                joystick_cam.gameObject.SetActive (false);
                count = 0;
                guiText.text = "Camera FPV 2";
            }
        } else if (VR_on == true) {
            cams [0].gameObject.SetActive (false);
            cams [1].gameObject.SetActive (false);
            cams [2].gameObject.SetActive (false);
            cams [3].gameObject.SetActive (false);
            cams [4].gameObject.SetActive (false);
            cams [5].gameObject.SetActive (false);
            cams [6].gameObject.SetActive (false);
            cams [7].gameObject.SetActive (false);
            joystick_cam.gameObject.SetActive (false);
            // Values other than 0, 2, 3 and 6 match no case, so nothing changes and count stays
            // the same. Start's remap keeps 4 and 5 out of this path.
            switch (cam_sel) {
            case 0:
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).target = cams [0];
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).trackRotation = true;
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).enableHeadTracking = true;
                count = 2;
                break;
            case 2:
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).target = cams [2];
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).trackRotation = true;
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).enableHeadTracking = false;
                count = 3;
                break;
            case 3:
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).target = cams [3];
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).trackRotation = true;
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).enableHeadTracking = false;
                count = 6;
                break;
            case 6:
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).target = cams [6];
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).trackRotation = true;
                (Camera_VR.GetComponent (typeof(CardboardHead)) as CardboardHead).enableHeadTracking = false;
                count = 0;
                break;
            }
        }
    }
    
    /// <summary>
    /// Picks the status line from the quad's flight model. Smart mode shows "Smart Mode", replaced
    /// by Home Lock for sm_mode 3 or Course Lock for sm_mode 2. Otherwise altitude hold wins over
    /// the flying_mode label.
    /// </summary>
    public virtual void GUI_VR_Text () {
        VR_Text_Display.guiText.fontSize = Screen.height / 30;
        if ((quad.GetComponent (typeof(Quad_Dynamics_independent_propeller)) as Quad_Dynamics_independent_propeller).smart_mode == true) {
            VR_Text_Display.guiText.text = "Smart Mode";
            if ((quad.GetComponent (typeof(Quad_Dynamics_independent_propeller)) as Quad_Dynamics_independent_propeller).sm_mode == 3) {
                VR_Text_Display.guiText.text = "Home Lock";
            
            }
            if ((quad.GetComponent (typeof(Quad_Dynamics_independent_propeller)) as Quad_Dynamics_independent_propeller).sm_mode == 2) {
                VR_Text_Display.guiText.text = "Course Lock";
            
            }
        
        } else if ((quad.GetComponent (typeof(Quad_Dynamics_independent_propeller)) as Quad_Dynamics_independent_propeller).smart_mode == false) {
            if ((quad.GetComponent (typeof(Quad_Dynamics_independent_propeller)) as Quad_Dynamics_independent_propeller).altitude_hold == true) {
                VR_Text_Display.guiText.text = "Altitude Hold";
            } else {
                // A flying_mode outside 0 to 3 matches no case and leaves the previous text in
                // place.
                switch ((quad.GetComponent (typeof(Quad_Dynamics_independent_propeller)) as Quad_Dynamics_independent_propeller).flying_mode) {
                case 0:
                    VR_Text_Display.guiText.text = String.Empty;
                    break;
                case 1:
                    VR_Text_Display.guiText.text =  String.Empty;
                    break;
                case 2:
                    VR_Text_Display.guiText.text = "Acro Mode"; // acro	
                    break;
                case 3:
                    VR_Text_Display.guiText.text = "3D Acro Mode"; // 3D acro
                    break;
                
                }
            }
        }
    }
    
    /// <summary>
    /// Limits unpurchased VR to 90 seconds. For example, with a start at 10 s, at 75 s the text
    /// reads "Resetting Trial VR mode in: 25 secs." ("f0" rounds to whole seconds), and after 100 s
    /// scene 0 is loaded.
    /// </summary>
    public virtual void reset_VR () {
        if (!VR_Purchased) {
            if ((Time.time) > (VR_start_time + 60)) {
                VR_Text_Display.guiText.text = "Resetting Trial VR mode in: " + (VR_start_time + 90 - Time.time).ToString ("f0") + " secs.";
            }
            if ((Time.time) > (VR_start_time + 90)) {
                Application.LoadLevel (0);
            }
        }
    }
    
    
}
