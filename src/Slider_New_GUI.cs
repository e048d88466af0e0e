/*
 * Drives a settings menu for a flight simulator: it reads saved settings from PlayerPrefs into
 * fields, mirrors them onto the UI controls, and lets each control's handler change one field.
 * Update runs every frame to rebuild the unit labels and strings from the current switches, slide
 * the menu pages and redraw the value texts. Nothing is written back until saveSliders runs.
 * saveSliders is called by each method that leaves the menu for another level, so changes survive
 * only if the user leaves that way, while resetSliders writes defaults and then reloads them
 * through load_values. The VR choice has two flags, VR_enabled for the toggle and VR_Confirm for
 * whether it was confirmed, and only the confirmed one is saved.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public partial class Slider_New_GUI : MonoBehaviour {
	//Flying Variables
	public float slider_SPR;
	public float slider_SY;
	public float slider_Auto_S;
	public float slider_Thrus_M;
	public float slider_Thrus_DZ_M;
	public float slider_Mass_M;
	public float aero_Drag;
	public float slider_max_TA;
	//PID stuff
	public float roll_pitch_P;
	public float roll_pitch_I;
	public float roll_pitch_D;
	public float yaw_P;
	public float yaw_I;
	public float yaw_D;

	//UAV Stuff
	public Transform[] quads = new Transform[3];
	public int quad_selected;
	public Transform Quad_cam;
	public Transform Controller_cam;
	public Transform Controller_L, Controller_R;
	public Transform controller_map;

	//Flying UI
    public Transform slider_T_CS_PR;
    public Transform slider_T_CS_Y;
    public Transform slider_T_AS;
    public Transform slider_T_MCT;
    public Transform slider_T_DZT;
    public Transform slider_T_TW;
	public Transform slider_T_AD;
	public Transform slider_Wind_D;
	public Transform slider_Wind_S;
	public Transform slider_T_FPV_Tilt_angle;
	public Transform slider_T_max_TA;
	public Transform normal_mode_T;
	public Transform sports_mode_T;
	public Transform Acro_mode_T;
	public Transform D3D_mode_T;
	public Transform lights_flip_T;
	/// <summary>
	/// Four-way choice: 0, 1, 2 and 3 match the normal, sports, acro and D3D toggles in load_values
	/// and the four mode handlers below.
	/// </summary>
	public int flying_mode;

	//PID UI
	public Transform slider_T_Roll_Pitch_P;
	public Transform slider_T_Roll_Pitch_I;
	public Transform slider_T_Roll_Pitch_D;
	public Transform slider_T_Yaw_P;
	public Transform slider_T_Yaw_I;
	public Transform slider_T_Yaw_D;

	//Button UI
	public Transform text_adv_set;
	public Transform text_units;
	public Transform text_camera;
	public Transform text_inputmode;
	public Transform text_wind_direction;
	public Transform text_tilt_angle;
	public Transform slider_Text_MCT;
	public Transform slider_Text_DZT;
	public Transform slider_Text_TW;
	public Transform slider_text_FPV_Tilt_angle;
	public Transform PID_button;
	public Transform button_adv_set;
	public Transform challenges_toggle;
	public Transform Attitude_toggle;
	public Transform gusty_wind;

	//Page UI
	public int page_display;
	public Transform VR_enable_T;
	public Transform VR_camera;
	public Transform Canvas_T;
	public Transform canvas_events;
	public Transform VR_enable_T_text;
	public Transform page_1;
	public Transform page_2;
	public Transform page_3;
	public Transform page_4;
    public Transform page_text;
	public Transform ctrl_toggle;
	public Transform help_button;
	public Transform VR_purchase_button;
	public Transform VR_toggle_text;
	public Transform VR_disable_button;
	/// <summary>
	/// The VR state that is saved as Camera_VR; VR_enabled only follows the toggle and can be on
	/// while this is still false.
	/// </summary>
	public bool VR_Confirm;
	public Transform VR_Confirm_T;
	public Transform VR_Confirm_Text;
	public bool VR_Confirm_time_Once;
	public float VR_Confirm_time_start;
	private bool lights_flip_toggle;
	/// <summary>
	/// True means metric; Update rebuilds the unit names and factors from this flag every frame,
	/// and load_values sets it from the saved Units string.
	/// </summary>
	private bool units_switch;
	private string units_standard = "Imperial", 
	units_distance = "Feet", 
	units_velocity = "Mph", 
	units_Force = "lbf", 
	units_Weight = "lb"; 
	/// <summary>
	/// Factors from SI values to displayed units: 3.2808 feet per metre, 2.2046 pounds per
	/// kilogram. Update overwrites all of them on its first run.
	/// </summary>
	private float units_distance_m = 3.2808F, 
	units_velocity_m = 3.6F, 
	units_Force_m = 2.2046F, 
	units_Weight_m = 2.2046F;

	//Variables from OnGUI
	private string challenge_button = "On";
	private bool challenge_button_m = true;
	/// <summary>
	/// Index into camera_selected, kept in 0..4 by cam_change.
	/// </summary>
	private int camera_change;
	private string[] camera_selected= {"Eye Level", "FPV 1", "Gimbal", "Follow", "FPV 2"};
	private bool att_indicator_m = true;
	private string att_indicator = "on";
	private string adv_set_enabled = "Off";
	private int sl_w;
	private int sl_h;
	private int sl_off_h;
	private int bt_w;
	private int bts_w;
	/// <summary>
	/// Index into input_mode; inputmode_change skips 2, whose name is empty.
	/// </summary>
	private int input_mode_change;
	private string[] input_mode = {"Mode 2", "Mode 1","","Mode 3", "Mode 4", "Accelerometer"};
	//Zone windowRect
	Rect windowRect = new Rect (5, 5, 200, 150);
	Rect windowRect2 = new Rect (200, 5, 200, 150);
	bool toggle_win = false;
	bool toggle_win2 = false;
	float slider_wind_magnitude;
	int slider_wind_direction = 0;
	bool wind_condition = false;
	int wind_condition_int;
	int slider_FPV_Tilt_angle = 0;
	bool VR_enabled;
	int VR_enabled_int;
	bool controller_status;
	int controller_status_int;
	int controller_l_h_int;
	int controller_l_v_int;
	int controller_r_h_int;
	int controller_r_v_int;
	int controller_l_h_i_int = 1;
	int controller_l_v_i_int = 1;
	int controller_r_h_i_int = 1;
	int controller_r_v_i_int = 1;

	private float[] Axis_ = new float[21];

	public virtual void  Start (){
		// The gyroscope check comes first: without one the VR toggle is made non-interactive and
		// the purchase button hidden; otherwise the saved purchase flag picks the trial or full
		// text.
		if (!SystemInfo.supportsGyroscope)
        {
          VR_enable_T.gameObject.GetComponent<Toggle>().interactable = false;
          VR_enable_T_text.gameObject.GetComponent<Text>().text = "Cannot enable VR as Gyroscope is not detected on this device";
          VR_purchase_button.gameObject.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Enable_VR_purchased") != 1)
        {
          VR_enable_T_text.gameObject.GetComponent<Text>().text = "Make sure a controller is attached and enabled. To interact just gaze at the UI and Press the Cardboard trigger. Quad will reset evey 90 secs. in trial mode";
          VR_toggle_text.gameObject.GetComponent<Text>().text = "VR Cardboard Trial";
          VR_purchase_button.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Enable_VR_purchased") == 1)
        {
          VR_enable_T_text.gameObject.GetComponent<Text>().text = "Make sure a controller is attached and enabled. To interact just gaze at the UI and Press the Cardboard trigger.";
          VR_toggle_text.gameObject.GetComponent<Text>().text = "VR Cardboard";
          VR_purchase_button.gameObject.SetActive(false);
        }



		// Loads saved values before the renderers are set, because quad_selected comes from the
		// prefs.
		load_values ();
		quads[0].GetComponent<Renderer>().enabled = false;
		quads[1].GetComponent<Renderer>().enabled = false;
		quads[2].GetComponent<Renderer>().enabled = false;
		quads[quad_selected].GetComponent<Renderer>().enabled = true;
		if (VR_enabled)
			VR_Confirm = true;

	}

	/// <summary>
	/// Reads back every pref that saveSliders writes into the field it took it from, and sets the
	/// screen's controls to them.
	/// </summary>
	public virtual void load_values (){
		slider_SPR = PlayerPrefs.GetFloat("Senstivity_Control");
		slider_SY = PlayerPrefs.GetFloat("Senstivity_Control_Yaw");
		slider_max_TA = PlayerPrefs.GetFloat("Max_Tilt_Angle");
		roll_pitch_P = PlayerPrefs.GetFloat("Pitch_Roll_P");
		roll_pitch_I = PlayerPrefs.GetFloat("Pitch_Roll_I");
		roll_pitch_D = PlayerPrefs.GetFloat("Pitch_Roll_D");
		yaw_P = PlayerPrefs.GetFloat("Yaw_P");
		yaw_I = PlayerPrefs.GetFloat("Yaw_I");
		yaw_D = PlayerPrefs.GetFloat("Yaw_D");
		flying_mode = PlayerPrefs.GetInt("Flying_Mode");
		lights_flip_toggle = PlayerPrefs.GetInt("Lights_Flip") == 1;
		slider_Auto_S = PlayerPrefs.GetFloat("Auto_Stabilize");
		slider_Thrus_M = PlayerPrefs.GetFloat("Thrust_Multiplier");
		slider_Thrus_DZ_M = PlayerPrefs.GetFloat("Thrust_Dynamic");
		slider_Mass_M = PlayerPrefs.GetFloat("Mass_Multiplier");
		units_standard = PlayerPrefs.GetString("Units");
		units_switch = units_standard != "Imperial";
		camera_change = PlayerPrefs.GetInt("Camera");
		att_indicator = PlayerPrefs.GetString("Attitude_Indicator");
		att_indicator_m = att_indicator != "Off";
		quad_selected = PlayerPrefs.GetInt("Quad");
		input_mode_change = PlayerPrefs.GetInt("Input_mode");
		challenge_button = PlayerPrefs.GetString("Challenge_Button");
		challenge_button_m = challenge_button != "Off";
		aero_Drag = PlayerPrefs.GetFloat("Aerodynamic_Drag");
		VR_enabled = PlayerPrefs.GetInt("Camera_VR") == 1;
		VR_Confirm = VR_enabled;
		slider_wind_magnitude = PlayerPrefs.GetFloat("Wind_Magnitude");
		slider_wind_direction = PlayerPrefs.GetInt("Wind_Direction");
		slider_FPV_Tilt_angle = PlayerPrefs.GetInt("Camera_FPV_Tilt");
		wind_condition = PlayerPrefs.GetInt("Wind_Condition") == 1;
		controller_status = PlayerPrefs.GetInt("Controller_Status") == 1;

		// Fields are filled first and the controls second, so every control shows the value just
		// read. A float key that was never saved reads as 0 here, so the sliders start at 0 until
		// resetSliders has written defaults.
		slider_T_CS_PR.GetComponent<Slider>().value = slider_SPR;
		slider_T_CS_Y.GetComponent<Slider>().value = slider_SY;
		slider_T_AS.GetComponent<Slider>().value = slider_Auto_S;
		slider_T_MCT.GetComponent<Slider>().value = slider_Thrus_M;
		slider_T_DZT.GetComponent<Slider>().value = slider_Thrus_DZ_M;
		slider_T_TW.GetComponent<Slider>().value = slider_Mass_M;
		slider_T_AD.GetComponent<Slider>().value = aero_Drag;
		slider_T_FPV_Tilt_angle.GetComponent<Slider>().value = slider_FPV_Tilt_angle;
		slider_T_max_TA.GetComponent<Slider>().value = slider_max_TA;
		slider_T_Roll_Pitch_P.GetComponent<Slider>().value = roll_pitch_P;
		slider_T_Roll_Pitch_I.GetComponent<Slider>().value = roll_pitch_I;
		slider_T_Roll_Pitch_D.GetComponent<Slider>().value = roll_pitch_D;
		slider_T_Yaw_P.GetComponent<Slider>().value = yaw_P;
		slider_T_Yaw_I.GetComponent<Slider>().value = yaw_I;
		slider_T_Yaw_D.GetComponent<Slider>().value = yaw_D;
		// Only the toggle whose number equals flying_mode is turned on; a saved value outside 0..3
		// leaves all four off.
		normal_mode_T.GetComponent<Toggle>().isOn = flying_mode == 0;
		sports_mode_T.GetComponent<Toggle>().isOn = flying_mode == 1;
		Acro_mode_T.GetComponent<Toggle>().isOn = flying_mode == 2;
		D3D_mode_T.GetComponent<Toggle>().isOn = flying_mode == 3;
		lights_flip_T.GetComponent<Toggle>().isOn = lights_flip_toggle;
		challenges_toggle.GetComponent<Toggle>().isOn = challenge_button_m;
		Attitude_toggle.GetComponent<Toggle>().isOn = att_indicator_m;
		gusty_wind.GetComponent<Toggle>().isOn = wind_condition;
		ctrl_toggle.GetComponent<Toggle>().isOn = controller_status;
		VR_enable_T.GetComponent<Toggle>().isOn = VR_enabled;
	}

	/// <summary>
	/// Keeps the saved strings and the unit fields in step with their switches, moves the pages and
	/// shows the current choices and slider values.
	/// </summary>
	public virtual void Update (){
		// Runs every frame, so a unit_change call takes effect on the next frame. The velocity
		// factors are 3.6 kph or 2.2369 mph per metre per second.
		if (units_switch) {
			units_standard = "Metric";
			units_distance = "Meters"; units_velocity = "Kph"; units_Force = "Kgf"; units_Weight = "Kg";
			units_distance_m = 1; units_velocity_m = 3.6F; units_Force_m = 1; units_Weight_m = 1;
		} else {
			units_standard = "Imperial";
			units_distance = "Feet"; units_velocity = "Mph"; units_Force = "lbf"; units_Weight = "lb";
			units_distance_m = 3.2808F; units_velocity_m = 2.2369F; units_Force_m = 2.2046F; units_Weight_m = 2.2046F;
		}
		// The strings that saveSliders writes are rebuilt from the boolean fields each frame, so
		// they are never fresher than the last Update.
		att_indicator = att_indicator_m ? "On" : "Off";
		challenge_button = challenge_button_m ? "On" : "Off";
		page_change ();
		text_units.GetComponent<Text>().text = units_standard;
		text_camera.GetComponent<Text>().text = camera_selected[camera_change];
		text_inputmode.GetComponent<Text>().text = input_mode[input_mode_change];
		// Each label is the stored value times the current factor. A mass of 0.04 shows as "0.09
		// lb" (0.04 × 2.2046) or "0.04 Kg"; a dynamic thrust of 10 shows as "22 Mph" or "36 Kph"
		// with no decimals.
		slider_Text_MCT.GetComponent<Text>().text = (slider_Thrus_M * units_Force_m).ToString("f2") + " " + units_Force;
		slider_Text_DZT.GetComponent<Text>().text = (slider_Thrus_DZ_M * units_velocity_m).ToString("f0") + " " + units_velocity;
		slider_Text_TW.GetComponent<Text>().text = (slider_Mass_M * units_Weight_m).ToString("f2") + " " + units_Weight;
		slider_text_FPV_Tilt_angle.GetComponent<Text>().text = slider_FPV_Tilt_angle.ToString();
	}

	/// <summary>
	/// Writes default values for the settings and then calls load_values, so the fields and
	/// controls change at once. The defaults keep the sensitivity pairs in step: Senstivity_Control
	/// 0.02 / 40 = 0.0005 = Pitch_Roll_P, and yaw sensitivity and Yaw_P are both 0.05.
	/// </summary>
	public virtual void resetSliders (){
		PlayerPrefs.SetFloat("Senstivity_Control", 0.02F);
		PlayerPrefs.SetFloat("Senstivity_Control_Yaw", 0.05F);
		PlayerPrefs.SetFloat("Max_Tilt_Angle", 35);

		PlayerPrefs.SetFloat("Pitch_Roll_P", 0.0005F);
		PlayerPrefs.SetFloat("Pitch_Roll_I", 0);
		PlayerPrefs.SetFloat("Pitch_Roll_D", 0.0001f);
		PlayerPrefs.SetFloat("Yaw_P", 0.05F);
		PlayerPrefs.SetFloat("Yaw_I", 0);
		PlayerPrefs.SetFloat("Yaw_D", 0.02F);

		PlayerPrefs.SetInt("Flying_Mode", 0);
		PlayerPrefs.SetInt("Lights_Flip", 0);
		PlayerPrefs.SetInt("Camera_FPV_Tilt", 0);
		PlayerPrefs.SetFloat("Auto_Stabilize", 0.0005F);
		PlayerPrefs.SetFloat("Thrust_Multiplier", 0.1F);
		PlayerPrefs.SetFloat("Thrust_Dynamic", 35.7632F);
		PlayerPrefs.SetFloat("Mass_Multiplier", 0.04F);

		PlayerPrefs.SetString("Units", "Imperial");
		PlayerPrefs.SetInt("Camera", 0);
		PlayerPrefs.SetString("Attitude_Indicator", "On");
		PlayerPrefs.SetString("Challenge_Button", "On");
		PlayerPrefs.SetInt("Input_mode", 0);
		PlayerPrefs.SetFloat("Aerodynamic_Drag",0.2F);

		// Only the currently selected quad gets its per-quad defaults, and each quad has its own
		// thrust and mass values; the Quad key itself is not reset.
		if (quad_selected == 0) {
			PlayerPrefs.SetFloat ("Thrust_Multiplier_Q0", 0.1F);
			PlayerPrefs.SetFloat ("Thrust_Dynamic_Q0", 35.7632F);
			PlayerPrefs.SetFloat ("Mass_Multiplier_Q0", 0.04F);
		}

		if (quad_selected == 1) {
			PlayerPrefs.SetFloat ("Thrust_Multiplier_Q1", 0.09F);
			PlayerPrefs.SetFloat ("Thrust_Dynamic_Q1", 35.7632F);
			PlayerPrefs.SetFloat ("Mass_Multiplier_Q1", 0.05F);
		}

		if (quad_selected == 2) {
			PlayerPrefs.SetFloat ("Thrust_Multiplier_Q2", 0.14F);
			PlayerPrefs.SetFloat ("Thrust_Dynamic_Q2", 35.7632F);
			PlayerPrefs.SetFloat ("Mass_Multiplier_Q2", 0.08F);
		}

		PlayerPrefs.SetInt("Challenge_selected", 0);
		PlayerPrefs.SetFloat("Wind_Magnitude", 0);
		PlayerPrefs.SetInt("Wind_Direction", 0);
		PlayerPrefs.SetInt("Wind_Condition", 0);
		PlayerPrefs.SetInt("Controller_Status", 0);
		PlayerPrefs.SetInt("Camera_VR", 0);
		load_values ();

	}

	/// <summary>
	/// Writes every field to PlayerPrefs under the keys load_values reads, plus the per-quad
	/// copies. The unit, attitude and challenge strings are the ones Update last rebuilt.
	/// </summary>
	public virtual void saveSliders (){
		PlayerPrefs.SetFloat("Senstivity_Control", slider_SPR);
		PlayerPrefs.SetFloat("Senstivity_Control_Yaw", slider_SY);
		PlayerPrefs.SetFloat("Max_Tilt_Angle", slider_max_TA);
		//For PID

		PlayerPrefs.SetFloat("Pitch_Roll_P", roll_pitch_P);
		PlayerPrefs.SetFloat("Pitch_Roll_I", roll_pitch_I);
		PlayerPrefs.SetFloat("Pitch_Roll_D", roll_pitch_D);
		PlayerPrefs.SetFloat("Yaw_P", yaw_P);
		PlayerPrefs.SetFloat("Yaw_I", yaw_I);
		PlayerPrefs.SetFloat("Yaw_D", yaw_D);

		PlayerPrefs.SetInt("Flying_Mode", flying_mode);

		if (lights_flip_toggle)
			PlayerPrefs.SetInt ("Lights_Flip", 1);
		else
			PlayerPrefs.SetInt ("Lights_Flip", 0);

		PlayerPrefs.SetFloat("Auto_Stabilize", slider_Auto_S);
		PlayerPrefs.SetFloat("Thrust_Multiplier", slider_Thrus_M);
		PlayerPrefs.SetFloat("Thrust_Dynamic", slider_Thrus_DZ_M);
		PlayerPrefs.SetFloat("Mass_Multiplier", slider_Mass_M);

		PlayerPrefs.SetString("Units", units_standard);
		PlayerPrefs.SetInt("Camera", camera_change);
		PlayerPrefs.SetString("Attitude_Indicator", att_indicator);
		PlayerPrefs.SetInt("Quad", quad_selected);
		PlayerPrefs.SetInt("Input_mode", input_mode_change);
		PlayerPrefs.SetString("Challenge_Button",challenge_button);
		PlayerPrefs.SetFloat("Aerodynamic_Drag",aero_Drag);


		// The confirmed flag, not VR_enabled, is what gets stored, so an unconfirmed VR toggle
		// saves as 0.
		if (VR_Confirm)
			VR_enabled_int = 1;
		if (!VR_Confirm)
			VR_enabled_int = 0;

		PlayerPrefs.SetInt("Camera_VR", VR_enabled_int);

		// The thrust and mass values are also stored under the key of the selected quad, so each
		// quad keeps its own last-saved values.
		if (quad_selected == 0) {
			PlayerPrefs.SetFloat ("Thrust_Multiplier_Q0", slider_Thrus_M);
			PlayerPrefs.SetFloat ("Thrust_Dynamic_Q0", slider_Thrus_DZ_M);
			PlayerPrefs.SetFloat ("Mass_Multiplier_Q0", slider_Mass_M);
		}

		if (quad_selected == 1) {
			PlayerPrefs.SetFloat ("Thrust_Multiplier_Q1", slider_Thrus_M);
			PlayerPrefs.SetFloat ("Thrust_Dynamic_Q1", slider_Thrus_DZ_M);
			PlayerPrefs.SetFloat ("Mass_Multiplier_Q1", slider_Mass_M);
		}
		
		if (quad_selected == 2) {
			PlayerPrefs.SetFloat ("Thrust_Multiplier_Q2", slider_Thrus_M);
			PlayerPrefs.SetFloat ("Thrust_Dynamic_Q2", slider_Thrus_DZ_M);
			PlayerPrefs.SetFloat ("Mass_Multiplier_Q2", slider_Mass_M);
		}

		// Turning challenges off also clears the saved challenge choice; turning them on leaves it
		// as it was.
		if (challenge_button == "Off")
			PlayerPrefs.SetInt("Challenge_selected", 0);
		PlayerPrefs.SetFloat ("Wind_Magnitude", slider_wind_magnitude);
		PlayerPrefs.SetInt ("Wind_Direction", slider_wind_direction);
		PlayerPrefs.SetInt ("Camera_FPV_Tilt", slider_FPV_Tilt_angle);
		
		if (wind_condition)
			wind_condition_int = 1;
		if (!wind_condition)
			wind_condition_int = 0;
		
		PlayerPrefs.SetInt("Wind_Condition", wind_condition_int);
		
		
		if (controller_status)
			controller_status_int = 1;
		if (!controller_status)
			controller_status_int = 0;
		
		PlayerPrefs.SetInt("Controller_Status", controller_status_int); 

	}




	/// <summary>
	/// Sensitivity and roll/pitch P are stored at a 40-to-1 ratio; slider_Pitch_Roll_P applies the
	/// inverse, so each of the two sliders sets both fields. Example: a sensitivity of 0.02 sets P
	/// to 0.0005.
	/// </summary>
	public virtual void Control_Senstivity_PR (float slider_PR){
		slider_SPR = slider_PR;
		roll_pitch_P = slider_PR/40f;
	}

	/// <summary>
	/// Yaw sensitivity and yaw P are the same number; slider_Yaw_P mirrors this.
	/// </summary>
	public virtual void Control_Senstivity_Y (float slider_Y){
		slider_SY = slider_Y;
		yaw_P = slider_Y;

	}


	public virtual void Max_Tilt_Angle (float max_tilt_value){
		slider_max_TA = max_tilt_value;
	}


	public virtual void Auto_Stability (float slider_AS){
		slider_Auto_S = slider_AS;
	}

	public virtual void Total_Thrust (float slider_MCT){
		slider_Thrus_M = slider_MCT;
	}

	public virtual void Dynamic_Thrust (float slider_DZT){
		slider_Thrus_DZ_M = slider_DZT;
	}

	public virtual void Total_Weight (float slider_TW){
		slider_Mass_M = slider_TW;
	}

	public virtual void Aer_Drag (float slider_AD){
		aero_Drag = slider_AD;

	}






	/// <summary>
	/// Only flips the flag; Update turns it into unit names and factors.
	/// </summary>
	public virtual void  unit_change (){
		
		if (units_switch == true) {
			units_switch = false;
		} else {
			units_switch = true;
		}
	}


	/// <summary>
	/// Steps through the five camera names and wraps from 4 back to 0.
	/// </summary>
	public virtual void cam_change (){

		camera_change++;
		if (camera_change >= 5)
			camera_change = 0;

	}


	public virtual void Attitude_Indicator (bool att_toggle){
		att_indicator_m = att_toggle;
	}
	
	public virtual void Challenges_Button (bool chall_toggle){
		challenge_button_m = chall_toggle;
	}



	/// <summary>
	/// Goes 0, 1, 3, 4, 5 and back to 0; index 2 is jumped over because its name in input_mode is
	/// empty.
	/// </summary>
	public virtual void inputmode_change (){
		input_mode_change++;
		if (input_mode_change == 2)
			input_mode_change = 3;
		if (input_mode_change >= 6)
			input_mode_change = 0;
	}

	
	/// <summary>
	/// Each navigation method follows the same order: if the VR toggle is on but was never
	/// confirmed, it is switched off, including its UI toggle; then the settings are saved and the
	/// level is loaded, so the next scene reads the saved values.
	/// </summary>
	public virtual void UAV_Select() {
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		saveSliders ();
		Application.LoadLevel(3);
		
	}
	public virtual void Scene_Select() {
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		saveSliders ();
		Application.LoadLevel(7);
		
	}
	
	
	public virtual void Fly (){
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		saveSliders ();
		Application.LoadLevel(0);
	}



	/// <summary>
	/// Flips between pages 0 and 1; from 3 or 4 it goes to 0, because any value above 1 wraps.
	/// </summary>
	public virtual void page_change_button (){
		page_display++;
		if (page_display > 1)
		page_display = 0;
	}

    /// <summary>
    /// Called each frame from Update. Each Lerp call moves x a fraction deltaTime × 10 of the way
    /// to the target, about one sixth per frame at 60 fps, so page 1 going from 0 to -2500 first
    /// reaches about -417, then slows as it closes in.
    /// </summary>
    public virtual void page_change()
    {
        if (page_display == 1)
        {
          // Page 1 slides off to the left while page 2 has its y snapped to 0 and its x eased
          // toward 0; pages 3 and 4 are pushed off-screen above and below.
          page_1.GetComponent<RectTransform>().anchoredPosition = new Vector2(Mathf.Lerp(page_1.GetComponent<RectTransform>().anchoredPosition.x, -2500, Time.deltaTime * 10), page_1.GetComponent<RectTransform>().anchoredPosition.y);
          page_2.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_2.GetComponent<RectTransform>().anchoredPosition.x,0);
          page_2.GetComponent<RectTransform>().anchoredPosition = new Vector2(Mathf.Lerp(page_2.GetComponent<RectTransform>().anchoredPosition.x, 0, Time.deltaTime * 10), page_2.GetComponent<RectTransform>().anchoredPosition.y);
          page_3.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_3.GetComponent<RectTransform>().anchoredPosition.x,1500);
          page_4.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_4.GetComponent<RectTransform>().anchoredPosition.x,-1500);
          page_text.GetComponent<Text>().text = "Page 2 of 2";
        }
        if (page_display == 0)
        {
          // Page 1 gets its y snapped back to 0, which undoes the vertical moves made by the
          // controller and PID pages, and the quad camera is turned back on in place of the
          // controller camera.
          page_1.GetComponent<RectTransform>().anchoredPosition = new Vector2(Mathf.Lerp(page_1.GetComponent<RectTransform>().anchoredPosition.x, 0, Time.deltaTime * 10), page_1.GetComponent<RectTransform>().anchoredPosition.y);
          page_1.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_1.GetComponent<RectTransform>().anchoredPosition.x, 0);
          page_2.GetComponent<RectTransform>().anchoredPosition = new Vector2(Mathf.Lerp(page_2.GetComponent<RectTransform>().anchoredPosition.x, 2500, Time.deltaTime * 10), page_2.GetComponent<RectTransform>().anchoredPosition.y);
          page_3.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_3.GetComponent<RectTransform>().anchoredPosition.x,1500);
          page_4.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_4.GetComponent<RectTransform>().anchoredPosition.x,-1500);
          Quad_cam.GetComponent<Camera>().enabled = true;
			Controller_cam.GetComponent<Camera>().enabled = false;
			page_text.GetComponent<Text>().text = "Page 1 of 2";
        }
    }

    /// <summary>
    /// Moves page 1 up out of view and snaps page 3 into place; page_display becomes 3, which
    /// page_change skips, so these positions hold until a back button sets 0.
    /// </summary>
    public virtual void controller_settings_page()
    {
        page_1.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_1.GetComponent<RectTransform>().anchoredPosition.x, 1500);
        page_3.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_3.GetComponent<RectTransform>().anchoredPosition.x, 0);
        Quad_cam.GetComponent<Camera>().enabled = false;
		Controller_cam.GetComponent<Camera>().enabled = true;
		page_display = 3;
    }

	/// <summary>
	/// Held in memory only; it is written as Controller_Status by saveSliders.
	/// </summary>
	public virtual void enable_controller (bool enable_controller_boo){
		controller_status = enable_controller_boo;
	}


	/// <summary>
	/// The 1 is written after saveSliders, so it overrides whatever value the toggle had just
	/// saved.
	/// </summary>
	public virtual void controller_mapping_button()
	{
		saveSliders ();
		PlayerPrefs.SetInt("Controller_Status", 1);
		Application.LoadLevel(9);
	}

	public virtual void controller_page_back_button ()
	{
		page_display = 0;
	}
	//PID page
	public virtual void PID_settings_page ()
	{
		// Moves page 1 down out of view and snaps page 4 in; page_display becomes 4 so page_change
		// leaves them alone.
		page_1.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_1.GetComponent<RectTransform>().anchoredPosition.x, -1500);
		page_4.GetComponent<RectTransform>().anchoredPosition = new Vector2(page_4.GetComponent<RectTransform>().anchoredPosition.x,0);
		page_display = 4;
	}

	public virtual void PID_settings_back_page ()
	{
		page_display = 0;
	}


	//Camera page

	public virtual void Gusty_Wind (bool gusty_boo){
		wind_condition = gusty_boo;

	}


	public virtual void Wind_direction (float Wind_Direction_Value){
		// The cast truncates toward zero, so 45.7 is stored as 45.
		slider_wind_direction = (int)Wind_Direction_Value;
	}
	// Gets called whenever the value of the slider changes.
	public virtual void Wind_speed(float Wind_Speed_Value)
	{
		slider_wind_magnitude = Wind_Speed_Value;
	}

	public virtual void FPV_Tilt (float FPV_Tilt_Value){
		// Truncated the same way as the wind direction before it is stored and shown.
		slider_FPV_Tilt_angle = (int)FPV_Tilt_Value;
	}
	//PID page

	public virtual void slider_Pitch_Roll_P (float P_R_P_Value){
		// Inverse of Control_Senstivity_PR: a P of 0.0005 sets the sensitivity to 0.02.
		roll_pitch_P = P_R_P_Value;
		slider_SPR = P_R_P_Value * 40;
	}

	// Gets called whenever the value of the slider changes.
	public virtual void slider_Pitch_Roll_I (float P_R_I_Value){
		roll_pitch_I = P_R_I_Value;
	}

	// Gets called whenever the value of the slider changes.
	public virtual void slider_Pitch_Roll_D (float P_R_D_Value){
		roll_pitch_D = P_R_D_Value;
	}

	// Gets called whenever the value of the slider changes.
	public virtual void slider_Yaw_P (float Yaw_P_Value){
		yaw_P = Yaw_P_Value;
		slider_SY = Yaw_P_Value;

	}

	// Gets called whenever the value of the slider changes.
	public virtual void slider_Yaw_I (float Yaw_I_Value){
		yaw_I = Yaw_I_Value;
	}

	// Gets called whenever the value of the slider changes.
	public virtual void slider_Yaw_D (float Yaw_D_Value){
		yaw_D = Yaw_D_Value;
	}

	/// <summary>
	/// Each mode handler acts only on true. When one toggle turns on and another turns off, the off
	/// call is ignored, so flying_mode ends up as the mode that was switched on.
	/// </summary>
	public virtual void Normal_Mode (bool normal_mode_switch){
		if (normal_mode_switch == true)
			flying_mode = 0;
	}
	
	
	public virtual void Sports_Mode (bool sports_mode_switch){
		if (sports_mode_switch == true)
			flying_mode = 1;
	}
	
	
	public virtual void Acro_Mode (bool acro_mode_switch){
		if (acro_mode_switch == true)
			flying_mode = 2;
	}


	public virtual void D3D_Mode (bool d3d_mode_switch){
		if (d3d_mode_switch == true)
			flying_mode = 3;
	}
	
	
	public virtual void Lights_Flip (bool lights_flip_switch){
		lights_flip_toggle = lights_flip_switch;

	}



	/// <summary>
	/// Leaves for the same level as Buy_enable_VR, after the same VR check and save.
	/// </summary>
	public virtual void  Buy_Advanced_Settings (){
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		saveSliders ();
		Application.LoadLevel(10);
	}


	public virtual void  Buy_enable_VR(){
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		saveSliders();
		Application.LoadLevel(10);
	}

	/// <summary>
	/// Turning VR on does not confirm it; turning it off also drops the confirmation, so
	/// saveSliders will store 0.
	/// </summary>
	public virtual void VR_Controller (bool vr_enable_boo){
		VR_enabled = vr_enable_boo;
		if (!vr_enable_boo) VR_Confirm = false;
	}


	/// <summary>
	/// Also sets the UI toggle to off, so the screen and the fields agree.
	/// </summary>
	public virtual void VR_Controller_Disable (){
		VR_Controller (false);
		VR_enable_T.gameObject.GetComponent<Toggle> ().isOn = false;
	}


	public virtual void VR_Controller_Confirm (){
		VR_Confirm = true;
	}

	/// <summary>
	/// Opens an external page after the VR check; nothing is saved first, since the level does not
	/// change.
	/// </summary>
	public virtual void facebook_button (){
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		Application.OpenURL("https://social.example/flightsimulator");
	}
		public virtual void youtube_button (){
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		Application.OpenURL("https://video.example/watch?v=demo");
	}
		/// <summary>
		/// The Help level is loaded by name; the settings are saved first as in the other
		/// navigation methods.
		/// </summary>
		public virtual void Help_button (){
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		saveSliders();
		Application.LoadLevel("Help");
	}
		public virtual void QCFX_button (){
		if (VR_enabled == true) {
			if (VR_Confirm == false)
			{
				VR_Controller_Disable ();
			}
		}
		Application.OpenURL("http://simulator.example/");
	}

	public virtual void Main (){
	}
	
}
