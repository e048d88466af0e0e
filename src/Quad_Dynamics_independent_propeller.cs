/*
 * Simulates a quadcopter on a Unity Rigidbody. On each physics step it turns touch-stick, gamepad
 * or tilt input into four propeller forces plus a yaw torque, and after each frame it drives the
 * propeller visuals, sound, damage and range warnings from those same force values. Start writes
 * missing PlayerPrefs defaults and then loads tuning and selection values from them. FixedUpdate
 * maps the raw axes according to input_mode and, when smart_mode is on and the craft is airborne,
 * passes them through position hold, heading-relative steering or return-home logic with an
 * automatic throttle, before mixing them into motor_torque_* values. LateUpdate reads those
 * motor_torque_* values together with the per-prop coll flags from the Prop components, and
 * text_print joins six message slots into one on-screen string.
 */
using UnityEngine;
using System;

[Serializable]
public class Quad_Dynamics_independent_propeller : MonoBehaviour {
	/// <summary>
	/// The in_* values are the final commands fed to the motor mix in FixedUpdate. They start as
	/// copies of the joy_in_* stick values and may be replaced by smart-mode steering or computed
	/// throttle.
	/// </summary>
	public float in_throttle;
	public float in_pitch;
	public float in_roll;
	public float in_yaw;
	public float control_senstivity = 0.01f;     //This defines the speed at which the motors speed up as you press the input keys
	public float control_senstive_yaw = 0.05f;
	public Transform joystick_left;
	public Transform joystick_right;
	/// <summary>
	/// Raw throttle stick value for this step. Smart mode's return-home branch can overwrite it
	/// with a small negative value to descend.
	/// </summary>
	public float joy_in_throttle;
	float joy_in_pitch;
	float joy_in_roll;
	float joy_in_yaw;
	float ang_drag;
	public Transform particle_effects;
	/// <summary>
	/// Applied as Rigidbody.drag in Start, after being replaced by the Aerodynamic_Drag preference.
	/// </summary>
	float aero_Drag = 0.3f;
	public float Left_Hor_Joy;
	public float Left_Ver_Joy;
	public float Right_Hor_Joy;
	public float Right_Ver_Joy;
	float pitch_balance;
	float roll_balance;
	string[] controller;
	int controller_int;
	/// <summary>
	/// Slots 1 to 20 hold the named input axes read each step when a controller is enabled, so a
	/// stored axis number can index this array directly.
	/// </summary>
	float[] Axis_ = new float[21];
	int enable_controller;
	int controller_l_h_int;
	int controller_l_v_int;
	int controller_r_h_int;
	int controller_r_v_int;
	/// <summary>
	/// Per-axis multipliers applied to controller readings; -1 flips the axis. The right vertical
	/// axis defaults to -1 in Start's PlayerPrefs defaults.
	/// </summary>
	int controller_l_h_i_int = 1;
	int controller_l_v_i_int = 1;
	int controller_r_h_i_int = 1;
	int controller_r_v_i_int = 1;


    //These variables relate to the pitch, roll and yaw of the drone. You need these variables because you need to feed it back into the PID controller.

    public float pitch;
    /// <summary>
    /// Pitch and roll are converted each step from 0..360 Euler angles to the range -180..180
    /// degrees. Yaw keeps Unity's 0..360 range.
    /// </summary>
    public float roll;
    public float yaw;
    /// <summary>
    /// Direction in degrees used to rotate the pitch/roll command in smart mode; its value depends
    /// on the sm_mode branch that sets it.
    /// </summary>
    public float angle_move;
    public float angle_move_cal;
    public float return_home_angle;

    //This defines the speed at which the motors speed up as you press the input keys

    public float torque_multiplier = 0.1f;

    /*The variable below require a value for motor speed. You need these variables because I need to plot a graph of the motor speed for you in order to come up with the PID values.
      I am aware that these might not be the final variables to be used, but you NEED THESE VARIABLES IN THE CODE.*/
	
    public float motor_torque_front_left;
    /// <summary>
    /// Upward force per propeller computed in FixedUpdate. LateUpdate reads the values left by the
    /// last physics step for breakage checks, spin, blur alpha and audio.
    /// </summary>
    public float motor_torque_front_right;	
    public float motor_torque_rear_left;
    public float motor_torque_rear_right;

    //The Vertical hold mode makes it so that the UAV automatically stays at its current height until given a direction.

   public bool altitude_hold;
    /// <summary>
    /// Height error (target minus current) used by smart-mode throttle while the throttle stick is
    /// centred; it is 0 otherwise.
    /// </summary>
    public float vertical_hold;
    /// <summary>
    /// Target height for altitude holding. In return-home mode it is clamped from
    /// max_height_reached into the range 15..100.
    /// </summary>
    public float level_flight;

    //This improves the aero dynamic controls so that the roll and pitch values obtained while the drone is in motion helps to stablize it.

    public float auto_stabilize_senstivity = 0.0002f;
    /// <summary>
    /// Stored stabilisation gain from PlayerPrefs. It is copied into auto_stabilize_senstivity in
    /// normal mode, while smart mode forces 0.0004 instead.
    /// </summary>
    public float auto_stabilize_senst = 0.0002f;
    public float Stabilize_roll;
    public float Stabilize_pitch;

    public float pitch_multiplier;
    public float volume_multiplier;
    public float vertical_velocity;

    public Transform home_point;
    public Transform home_point_hor;
    public float home_distance_hor;
    /// <summary>
    /// Highest Rigidbody y seen so far, raised in LateUpdate and never lowered in this class.
    /// </summary>
    public float max_height_reached;
    public float GPS_pos_angle;
    public Transform GPS_pos;
    public float GPS_pos_dist;
    public float GPS_pos_vel_d;
    public Transform GPS_pos_old;
    public float old_time;
    /// <summary>
    /// Latches for position hold. once snapshots the hold point when the sticks centre; once_2
    /// re-snapshots it after 2 s or when speed drops below 0.5. Both are re-armed whenever the
    /// sticks move or return-home runs.
    /// </summary>
    public bool once = true;
    public bool once_2 = true;
    public float pitch_roll_magnitude;
    public bool GPS_mode = true;
    public bool on_ground = true;

    /// <summary>
    /// Read from the Prop components in LateUpdate and used as multipliers on each prop's force and
    /// spin. A value of 0 is the state LateUpdate treats as broken.
    /// </summary>
    public int coll_front_left;
    public int coll_front_right;
    public int coll_rear_left;
    public int coll_rear_right;
    /// <summary>
    /// Global multiplier on all four prop forces and spins. A high-speed crash or splash sets it to
    /// 0.
    /// </summary>
    public int high_speed_collision;

    public Transform controller_location;
    /// <summary>
    /// Distance from controller_location beyond which LateUpdate reloads level 0. A warning appears
    /// 150 units earlier.
    /// </summary>
    public int max_range;
    public Transform warning_display;
	public Transform cam_human;
	
	public Transform mountains;
	public float distanceToGround;
	public float ground_effect_multiplier;
	public Transform Ground_effects;
	
    /// <summary>
    /// Six message slots joined by text_print: 0-3 hold prop breakage messages, 4 the range
    /// warning, and 5 the crash or splash message.
    /// </summary>
    string[] text_display = new string[6];
	/// <summary>
	/// Scales visual and audio effects so they are independent of thrust tuning. With
	/// torque_multiplier 0.1 it is 1/(0.1*20) = 0.5, and torque_multiplier must be non-zero for it
	/// to be finite.
	/// </summary>
	float torque_mult_vfx;
	/// <summary>
	/// Three alternative bodies, of which Start shows only the one at index quad_selected.
	/// </summary>
	public Transform[] quads = new Transform[3];
	int quad_selected;
	int input_mode;
	int scene_selected;
	public int flying_mode;
	
	public Transform home_loc_point;
	public bool smart_mode;
	/// <summary>
	/// Smart-mode sub-mode tested in FixedUpdate: 2 rotates the sticks by the current yaw, 3
	/// rotates them relative to home_point's heading, and 4 flies home. Any other value passes the
	/// sticks straight through.
	/// </summary>
	public int sm_mode;
	/// <summary>
	/// Latches that capture level_flight once when the throttle stick centres (countii) and once
	/// more when vertical speed settles within ±0.2 (counti). Moving the throttle clears both.
	/// </summary>
	public int counti;
	public int countii;

	public Transform prop_front_left;
	public Transform prop_front_right;
	public Transform prop_rear_left;
	public Transform prop_rear_right;
	public Transform centre_of_gravity;
	public Vector3 gravity;
	public Transform stability_postion;

	// Use this for initialization
	void Start () {

        //We initialise the value of input keys here

        in_throttle = 0;
        // These hard-coded values hold only until the PlayerPrefs reads below replace them.
        control_senstivity = 0.01f;
        control_senstive_yaw = 0.05f;
        torque_multiplier = 0.1f;
        this.gravity = new Vector3(0, -9.8f, 0);
        altitude_hold = false;
        auto_stabilize_senstivity = 0.0002f;
        auto_stabilize_senst = 0.0002f;

        //These variables are used for the speed and pitch of the Sound FX.
        pitch_multiplier = 12;
        volume_multiplier = 2;

        coll_front_left = 1;
        coll_front_right = 1;
        coll_rear_left = 1;
        coll_rear_right = 1;
        high_speed_collision = 1;
        //Basic Aero Dynamic Drag
        aero_Drag = 0.3f;

        //Rotational Lag Drag
        once = true;
        once_2 = true;
        // Keeps the Rigidbody's starting angular drag.
        ang_drag = this.rigidbody.angularDrag;

		ground_effect_multiplier = 1;
		GPS_mode = true;
		on_ground = true;


	

		controller_l_h_i_int = 1;
		controller_l_v_i_int = 1;
		controller_r_h_i_int = 1;
		controller_r_v_i_int = 1;
		
		
		
		// Set Defaults
		if (!PlayerPrefs.HasKey("Senstivity_Control")) {
			// Each key is written only when absent, so values a player has saved survive; the
			// reads further down then always find a key.
			PlayerPrefs.SetFloat("Senstivity_Control", 0.01f);
		}
		if (!PlayerPrefs.HasKey("Senstivity_Control_Yaw")) {
			PlayerPrefs.SetFloat("Senstivity_Control_Yaw", 0.03f);
		}
		if (!PlayerPrefs.HasKey("Auto_Stabilize")) {
			PlayerPrefs.SetFloat("Auto_Stabilize", 0.0002f);
		}
		if (!PlayerPrefs.HasKey("Thrust_Multiplier")) {
			PlayerPrefs.SetFloat("Thrust_Multiplier", 0.1f);
		}
		if (!PlayerPrefs.HasKey("Mass_Multiplier")) {
			PlayerPrefs.SetFloat("Mass_Multiplier", 0.04f);
		}
		if (!PlayerPrefs.HasKey("Units")) {
			PlayerPrefs.SetString("Units","Imperial");
		}
		if (!PlayerPrefs.HasKey("Quad")) {
			PlayerPrefs.SetInt("Quad", 0);
		}
		if (!PlayerPrefs.HasKey("Scene")) {
			PlayerPrefs.SetInt("Scene", 0);
		}
		if (!PlayerPrefs.HasKey("Input_mode")) {
			PlayerPrefs.SetInt("Input_mode", 0);
		}
		
		//User Built
		if (!PlayerPrefs.HasKey("Thrust_Multiplier_Q0")) {
			PlayerPrefs.SetFloat("Thrust_Multiplier_Q0", 0.1f);
		}
		if (!PlayerPrefs.HasKey("Mass_Multiplier_Q0")) {
			PlayerPrefs.SetFloat("Mass_Multiplier_Q0", 0.04f);
		}
		
		//Upgrade Quad 1
		if (!PlayerPrefs.HasKey("Thrust_Multiplier_Q1")) {
			PlayerPrefs.SetFloat("Thrust_Multiplier_Q1", 0.09f);
		}
		if (!PlayerPrefs.HasKey("Mass_Multiplier_Q1")) {
			PlayerPrefs.SetFloat("Mass_Multiplier_Q1", 0.05f);
		}
		//Upgrade Quad 2
		if (!PlayerPrefs.HasKey("Thrust_Multiplier_Q2")) {
			PlayerPrefs.SetFloat("Thrust_Multiplier_Q2", 0.14f);
		}
		if (!PlayerPrefs.HasKey("Mass_Multiplier_Q2")) {
			PlayerPrefs.SetFloat("Mass_Multiplier_Q2", 0.08f);
		}
		
		//Purchase Quad Unit
		if (!PlayerPrefs.HasKey("Quad_Purchased_Q0")) {
			PlayerPrefs.SetInt("Quad_Purchased_Q0", 1);
		}
		if (!PlayerPrefs.HasKey("Quad_Purchased_Q1")) {
			PlayerPrefs.SetInt("Quad_Purchased_Q1", 0);
		}
		if (!PlayerPrefs.HasKey("Quad_Purchased_Q2")) {
			PlayerPrefs.SetInt("Quad_Purchased_Q2", 0);
		}
		
		//Purchase Scene Unit
		if (!PlayerPrefs.HasKey("Scene_Purchased_S0")) {
			PlayerPrefs.SetInt("Scene_Purchased_S0", 1);
		}
		if (!PlayerPrefs.HasKey("Scene_Purchased_S1")) {
			PlayerPrefs.SetInt("Scene_Purchased_S1", 0);
		}
		if (!PlayerPrefs.HasKey("Scene_Purchased_S2")) {
			PlayerPrefs.SetInt("Scene_Purchased_S2", 0);
		}
		
		//Try Scene Unit
		if (!PlayerPrefs.HasKey("Scene_Try_S0")) {
			PlayerPrefs.SetInt("Scene_Try_S0", 1);
		}
		if (!PlayerPrefs.HasKey("Scene_Try_S1")) {
			PlayerPrefs.SetInt("Scene_Try_S1", 0);
		}
		if (!PlayerPrefs.HasKey("Scene_Try_S2")) {
			PlayerPrefs.SetInt("Scene_Try_S2", 0);
		}
		
		//Scene Unit Time
		if (!PlayerPrefs.HasKey("Scene_Try_Time_S0")) {
			PlayerPrefs.SetInt("Scene_Try_Time_S0", 120);
		}
		if (!PlayerPrefs.HasKey("Scene_Try_Time_S1")) {
			PlayerPrefs.SetInt("Scene_Try_Time_S1", 0);
		}
		if (!PlayerPrefs.HasKey("Scene_Try_Time_S2")) {
			PlayerPrefs.SetInt("Scene_Try_Time_S2", 0);
		}
		
		//Aerodynamic Drag
		if (!PlayerPrefs.HasKey("Aerodynamic_Drag")) {
			PlayerPrefs.SetFloat("Aerodynamic_Drag", 0.3f);
		}
		
		//Challenge Mode
		if (!PlayerPrefs.HasKey("Challenge_selected")) {
			PlayerPrefs.SetInt("Challenge_selected", 0);
		}
		if (!PlayerPrefs.HasKey("Challenge_1_Best_time")) {
			PlayerPrefs.SetFloat("Challenge_1_Best_time", 0);
		}
		if (!PlayerPrefs.HasKey("Challenge_2_Best_time")) {
			PlayerPrefs.SetFloat("Challenge_2_Best_time", 0);
		}
		if (!PlayerPrefs.HasKey("Challenge_3_Best_time")) {
			PlayerPrefs.SetFloat("Challenge_3_Best_time", 0);
		}
		if (!PlayerPrefs.HasKey("Challenge_4_Best_time")) {
			PlayerPrefs.SetFloat("Challenge_4_Best_time", 0);
		}
		if (!PlayerPrefs.HasKey("Challenge_5_Best_time")) {
			PlayerPrefs.SetFloat("Challenge_5_Best_time", 0);
		}
		if (!PlayerPrefs.HasKey("Challenge_Button")) {
			PlayerPrefs.SetString("Challenge_Button", "On");
		}
		if (!PlayerPrefs.HasKey("Attitude_Indicator")) {
			PlayerPrefs.SetString("Attitude_Indicator", "On");
		}
		
		//Setting Inputs for PC and Mobile
		if (!PlayerPrefs.HasKey("Controller_Status")) {
			PlayerPrefs.SetInt("Controller_Status", 0);
		}
		
		//Joystick Axes
		if (!PlayerPrefs.HasKey("Left_Horizontal_Joy")) {
			PlayerPrefs.SetInt("Left_Horizontal_Joy", 1);
		}
		if (!PlayerPrefs.HasKey("Left_Vertical_Joy")) {
			PlayerPrefs.SetInt("Left_Vertical_Joy", 2);
		}
		if (!PlayerPrefs.HasKey("Right_Horizontal_Joy")) {
			PlayerPrefs.SetInt("Right_Horizontal_Joy", 3);
		}
		if (!PlayerPrefs.HasKey("Right_Vertical_Joy")) {
			PlayerPrefs.SetInt("Right_Vertical_Joy", 4);
		}
		if (!PlayerPrefs.HasKey("Left_Horizontal_Joy_Inv")) {
			PlayerPrefs.SetInt("Left_Horizontal_Joy_Inv", 1);
		}
		if (!PlayerPrefs.HasKey("Left_Vertical_Joy_Inv")) {
			PlayerPrefs.SetInt("Left_Vertical_Joy_Inv", 1);
		}
		if (!PlayerPrefs.HasKey("Right_Horizontal_Joy_Inv")) {
			PlayerPrefs.SetInt("Right_Horizontal_Joy_Inv", 1);
		}
		if (!PlayerPrefs.HasKey("Right_Vertical_Joy_Inv")) {
			PlayerPrefs.SetInt("Right_Vertical_Joy_Inv", -1);
		}
		
		
		
		//Set Scene/Quad/Input Mode
		
		scene_selected = PlayerPrefs.GetInt("Scene");
		
		
		
		
		//Set Sensitivity Type
		control_senstivity = PlayerPrefs.GetFloat("Senstivity_Control");
		control_senstive_yaw = PlayerPrefs.GetFloat("Senstivity_Control_Yaw");
		auto_stabilize_senst = PlayerPrefs.GetFloat("Auto_Stabilize");
		//Set Quad Type
		torque_multiplier = PlayerPrefs.GetFloat("Thrust_Multiplier");
		// The Rigidbody mass comes from the unsuffixed Mass_Multiplier key. Hover throttle in
		// FixedUpdate is derived from this mass and torque_multiplier.
		this.rigidbody.mass = PlayerPrefs.GetFloat("Mass_Multiplier");
		quad_selected = PlayerPrefs.GetInt("Quad");
		input_mode = PlayerPrefs.GetInt("Input_mode");
		// No default is written for Flying_Mode, so a missing key reads as Unity's GetInt default
		// of 0.
		flying_mode = PlayerPrefs.GetInt("Flying_Mode");
		enable_controller = PlayerPrefs.GetInt("Controller_Status");
		aero_Drag = PlayerPrefs.GetFloat("Aerodynamic_Drag");
		
		
		// Stored axis numbers index Axis_; the defaults 1-4 map to Horizontal, Vertical,
		// Third_Axis and Fourth_Axis.
		controller_l_h_int = PlayerPrefs.GetInt("Left_Horizontal_Joy");
		controller_l_v_int = PlayerPrefs.GetInt("Left_Vertical_Joy");
		controller_r_h_int = PlayerPrefs.GetInt("Right_Horizontal_Joy");
		controller_r_v_int = PlayerPrefs.GetInt("Right_Vertical_Joy");
		
		controller_l_h_i_int = PlayerPrefs.GetInt("Left_Horizontal_Joy_Inv");
		controller_l_v_i_int = PlayerPrefs.GetInt("Left_Vertical_Joy_Inv");
		controller_r_h_i_int = PlayerPrefs.GetInt("Right_Horizontal_Joy_Inv");
		controller_r_v_i_int = PlayerPrefs.GetInt("Right_Vertical_Joy_Inv");
		


	
		
		
		
		// Hides all three bodies and then shows the selected one. A stored Quad outside 0..2 would
		// index past the array.
		quads[0].renderer.enabled = false;
		quads[1].renderer.enabled = false;
		quads[2].renderer.enabled = false;
		quads[quad_selected].renderer.enabled = true;
		
		
		
		//Set Aero Drag
		
		this.rigidbody.drag = aero_Drag;
		
		//Set Level Max. Range
		if (scene_selected == 0) {max_range = 500;}
		else {max_range = 1800;}
		//Set Sound and VFx
		
		
		torque_mult_vfx = 1/(torque_multiplier*20);
		
		
		
	}


    /*=============
     * FIXED UPDATE
     * ============
     */

    void FixedUpdate() {
		// Controller_Status 0 reads the on-screen Joystick components; any other value reads the
		// input axes in Axis_.
		if (enable_controller == 0) {
			// input_mode picks which stick carries throttle, pitch, roll and yaw. Roll is negated
			// in every mode.
			if (input_mode == 0) {
				joy_in_throttle = (joystick_left.GetComponent("Joystick")as Joystick).position.y ;
				joy_in_pitch = (joystick_right.GetComponent("Joystick")as Joystick).position.y ; 
				joy_in_roll = -(joystick_right.GetComponent("Joystick")as Joystick).position.x ;
				joy_in_yaw = (joystick_left.GetComponent("Joystick")as Joystick).position.x ;
			}
			else if (input_mode == 1) {
				joy_in_throttle = (joystick_right.GetComponent("Joystick")as Joystick).position.y ;
				joy_in_pitch = (joystick_left.GetComponent("Joystick")as Joystick).position.y ; 
				joy_in_roll = -(joystick_right.GetComponent("Joystick")as Joystick).position.x ;
				joy_in_yaw = (joystick_left.GetComponent("Joystick")as Joystick).position.x ;
			}
			else if (input_mode == 3) {
				joy_in_throttle = (joystick_right.GetComponent("Joystick")as Joystick).position.y ;
				joy_in_pitch = (joystick_left.GetComponent("Joystick")as Joystick).position.y ; 
				joy_in_roll = -(joystick_left.GetComponent("Joystick")as Joystick).position.x ;
				joy_in_yaw = (joystick_right.GetComponent("Joystick")as Joystick).position.x ;
			}
			else if (input_mode == 4) {
				joy_in_throttle = (joystick_left.GetComponent("Joystick")as Joystick).position.y ;
				joy_in_pitch = (joystick_right.GetComponent("Joystick")as Joystick).position.y ; 
				joy_in_roll = -(joystick_left.GetComponent("Joystick")as Joystick).position.x ;
				joy_in_yaw = (joystick_right.GetComponent("Joystick")as Joystick).position.x ;
			}
			else {
				// input_mode 2 and any value other than 0, 1, 3 or 4 land here: throttle and yaw
				// come from the left stick and pitch and roll from device tilt.
				joy_in_throttle = (joystick_left.GetComponent("Joystick")as Joystick).position.y ; 
				joy_in_pitch = Input.acceleration.y+0.4f ; 
				joy_in_roll = -Input.acceleration.x ;
				joy_in_yaw = (joystick_left.GetComponent("Joystick")as Joystick).position.x ;
			}
		}
		else {
			// All twenty axes are sampled every step, whichever four are mapped.
			Axis_[1] = Input.GetAxis("Horizontal");
			Axis_[2] = Input.GetAxis("Vertical");
			Axis_[3] = Input.GetAxis("Third_Axis");
			Axis_[4] = Input.GetAxis("Fourth_Axis");
			Axis_[5] = Input.GetAxis("Fifth_Axis");
			Axis_[6] = Input.GetAxis("Sixth_Axis");
			Axis_[7] = Input.GetAxis("Seventh_Axis");
			Axis_[8] = Input.GetAxis("Eighth_Axis");
			Axis_[9] = Input.GetAxis("Ninth_Axis");
			Axis_[10] = Input.GetAxis("Tenth_Axis");
			Axis_[11] = Input.GetAxis("Eleventh_Axis");
			Axis_[12] = Input.GetAxis("Twelveth_Axis");
			Axis_[13] = Input.GetAxis("Thirteenth_Axis");
			Axis_[14] = Input.GetAxis("Fourteenth_Axis");
			Axis_[15] = Input.GetAxis("Fifteenth_Axis");
			Axis_[16] = Input.GetAxis("Sixteenth_Axis");
			Axis_[17] = Input.GetAxis("Seventeenth_Axis");
			Axis_[18] = Input.GetAxis("Eighteenth_Axis");
			Axis_[19] = Input.GetAxis("Nineteenth_Axis");
			Axis_[20] = Input.GetAxis("Twentyth_Axis");
			
			if (input_mode == 0) {
				// Axis_ index 0 is never read from input and stays 0. Stored axis numbers must be
				// within 1 to 20, and the inversion values are meant to be 1 or -1.
				joy_in_throttle = Axis_[controller_l_v_int]*controller_l_v_i_int;
				joy_in_pitch = Axis_[controller_r_v_int]*controller_r_v_i_int;
				joy_in_roll = -Axis_[controller_r_h_int]*controller_r_h_i_int;
				joy_in_yaw = Axis_[controller_l_h_int]*controller_l_h_i_int;
			}
			else if (input_mode == 1) {
				joy_in_throttle = Axis_[controller_r_v_int]*controller_r_v_i_int;
				joy_in_pitch = Axis_[controller_l_v_int]*controller_l_v_i_int;
				joy_in_roll = -Axis_[controller_r_h_int]*controller_r_h_i_int;
				joy_in_yaw = Axis_[controller_l_h_int]*controller_l_h_i_int;
			}
			else if (input_mode == 3) {
				joy_in_throttle = Axis_[controller_r_v_int]*controller_r_v_i_int;
				joy_in_pitch = Axis_[controller_l_v_int]*controller_l_v_i_int;
				joy_in_roll = -Axis_[controller_l_h_int]*controller_l_h_i_int;
				joy_in_yaw = Axis_[controller_r_h_int]*controller_r_h_i_int;
			}
			else if (input_mode == 4) {
				joy_in_throttle = Axis_[controller_l_v_int]*controller_l_v_i_int;
				joy_in_pitch = Axis_[controller_r_v_int]*controller_r_v_i_int;
				joy_in_roll = -Axis_[controller_l_h_int]*controller_l_h_i_int;
				joy_in_yaw = Axis_[controller_r_h_int]*controller_r_h_i_int;
			}
			else {
				joy_in_throttle = Axis_[controller_l_v_int]*controller_l_v_i_int;
				joy_in_pitch = Input.acceleration.y+0.4f ; 
				joy_in_roll = -Input.acceleration.x ;
				joy_in_yaw = Axis_[controller_l_h_int]*controller_l_h_i_int;
			}
			
		
		}
		
		// Default commands are the raw sticks. Smart mode may overwrite pitch and roll below, and
		// normal mode reassigns all three.
		in_pitch = joy_in_pitch;
		in_roll = joy_in_roll;
		in_yaw = joy_in_yaw;
		
		
		vertical_velocity = this.rigidbody.velocity.y;
		
		// Leaving the ground is detected by upward velocity above 0.005. Smart mode only runs once
		// this has happened.
		if (on_ground == true && vertical_velocity > 0.005f) {
			on_ground = false;
		}
		if (smart_mode == true && on_ground == false) {
			//PITCH/ROLL ADJUST
			if (roll >= 0) {
				// Absolute roll and pitch are stored here but are not read elsewhere in the shown
				// code.
				roll_balance = roll;
			} 
			else {
				roll_balance = - roll;
			}
			if (pitch>=0) {
				pitch_balance = pitch;
			} 
			else {
				pitch_balance = - pitch;
			}
			
			//return home pitch roll changes during auto pilot
			auto_stabilize_senstivity = 0.0004f;
			
			
	
			
			
			// Keeps the hold point at the craft's own height so GPS_pos_dist measures horizontal
			// distance only.
			Vector3 gps_position = GPS_pos.position;
			gps_position.y = this.transform.position.y;
			GPS_pos.position = gps_position;
			GPS_pos_dist = Vector3.Distance (this.transform.position, GPS_pos.position);
			
			if (GPS_mode == true) {
				// Position hold runs when both pitch and roll sticks are exactly zero and
				// return-home is not active.
				if (joy_in_pitch == 0 && joy_in_roll == 0 && sm_mode != 4) {
					
					// The first step after the sticks centre snapshots the current x/z as the hold
					// point and starts the 2 s timer.
					if (once == true) {
						gps_position = GPS_pos.position;
						gps_position.x = this.transform.position.x;
						GPS_pos.position = gps_position;
						gps_position = GPS_pos.position;
						gps_position.z = this.transform.position.z;
						GPS_pos.position = gps_position;
						old_time = Time.time;
						once =false;
					
					}
					// A second snapshot is taken once the craft has coasted for 2 s or slowed
					// below 0.5. This moves the hold point to where the drift ended, so the craft
					// does not pull back to where the sticks were released.
					if (once_2 == true){
						if(Time.time >old_time+2.0f|| this.rigidbody.velocity.magnitude < 0.5f) {
							gps_position = GPS_pos.position;
							gps_position.x = this.transform.position.x;
							GPS_pos.position = gps_position;
							gps_position = GPS_pos.position;
							gps_position.z = this.transform.position.z;
							GPS_pos.position = gps_position;
							
							old_time = Time.time;
							once_2 = false;
							
						}
					}
					// The 180 offset plus the craft's yaw minus GPS_pos's yaw sets the direction
					// used to steer toward the hold point.
					angle_move_cal = 180;
					GPS_pos_angle = GPS_pos.eulerAngles.y;
					angle_move = yaw+angle_move_cal-GPS_pos_angle;
					
					// Pull toward the hold point grows at 0.2 per unit of distance and is capped
					// at 0.8. For example, 2 units gives 0.4, while 5 units gives 1.0 and is
					// capped to 0.8.
					pitch_roll_magnitude = GPS_pos_dist*0.2f;
					if (pitch_roll_magnitude >0.8f) {
						pitch_roll_magnitude = 0.8f;
					}

					// Splits the magnitude into pitch (cosine) and roll (sine) along angle_move.
					// For example, angle_move 90 gives all roll and no pitch.
					in_pitch = pitch_roll_magnitude*Mathf.Cos(Mathf.Deg2Rad*angle_move);
					in_roll =pitch_roll_magnitude*Mathf.Sin(Mathf.Deg2Rad*angle_move);
				}
				else {

					// Mode 3: the stick direction from Atan2(roll, pitch) is shifted by yaw minus
					// home_point's heading, so pushing forward moves relative to the home heading
					// rather than the nose. The stick length is kept.
					if (sm_mode == 3)   {
						// The magnitude below uses in_pitch and in_roll, which still equal the raw
						// sticks here. Full forward stick gives angle 0 and magnitude 1.
						angle_move_cal = Mathf.Atan2(joy_in_roll,joy_in_pitch)*(180/Mathf.PI);
						return_home_angle = home_point.eulerAngles.y;
						angle_move = yaw+angle_move_cal - return_home_angle;
						pitch_roll_magnitude = Mathf.Sqrt(in_pitch*in_pitch+in_roll*in_roll);

						in_pitch = pitch_roll_magnitude*Mathf.Cos(Mathf.Deg2Rad*angle_move);
						in_roll =pitch_roll_magnitude*Mathf.Sin(Mathf.Deg2Rad*angle_move);

					} 
					else if (sm_mode == 2)
					{
						// Mode 2 is the same as mode 3 but offsets only by the current yaw.
						angle_move_cal = Mathf.Atan2(joy_in_roll,joy_in_pitch)*(180/Mathf.PI);
						angle_move = yaw+angle_move_cal;
						pitch_roll_magnitude = Mathf.Sqrt(in_pitch*in_pitch+in_roll*in_roll);
						
						in_pitch = pitch_roll_magnitude*Mathf.Cos(Mathf.Deg2Rad*angle_move);
						in_roll =pitch_roll_magnitude*Mathf.Sin(Mathf.Deg2Rad*angle_move);
					}
					else if (sm_mode == 4) {
						
						
						// Return-home cruise height is the highest point reached, clamped to
						// 15..100. For example, 40 stays 40, 8 becomes 15 and 250 becomes 100.
						if (max_height_reached >= 100) {
							level_flight = 100;
						}
						else if (max_height_reached <= 15) {
							level_flight = 15;
						}
						else {
							level_flight = max_height_reached;
						}
						// The steering target moves to home_point_hor's x/z while keeping the
						// craft's height. Speed toward it is 0.3 per unit of distance, capped at
						// 0.8.
						angle_move_cal = 180;
						return_home_angle = home_point.eulerAngles.y;
						angle_move = yaw+angle_move_cal - return_home_angle;
						gps_position = GPS_pos.position;
						gps_position.x = home_point_hor.position.x;
						GPS_pos.position = gps_position;
						gps_position = GPS_pos.position;
						gps_position.z = home_point_hor.position.z;
						GPS_pos.position = gps_position;
						home_distance_hor = Vector3.Distance(this.transform.position, GPS_pos.position);
						pitch_roll_magnitude = home_distance_hor*0.3f;
						// Within 3 units horizontally, height hold switches to the current height
						// and a small negative throttle is forced: -0.02 when within 3 units above
						// home, otherwise -0.1. These values are outside the ±0.005 dead band, so
						// the throttle formula adds them rather than holding height.
						if (home_distance_hor <3)
						{
							level_flight = this.transform.position.y;
							if(this.transform.position.y-home_point.position.y<3)
							{joy_in_throttle = -0.02f;
							} 
							else 
							{joy_in_throttle = -0.1f;
							}
						}
						if (pitch_roll_magnitude >0.8f) {
							pitch_roll_magnitude = 0.8f;
						}
						
						
						// The mask ignores layer 11 in the ground probe.
						int testLayerMask = ~(1<<11);
						RaycastHit hit;
						// A 20-unit downward ray marks the craft as landed when the ground is
						// under 0.1 away and vertical speed is within ±0.01. That landing disables
						// smart mode on the next step.
						if (Physics.Raycast (this.transform.position,-Vector3.up, out hit, 20, testLayerMask)) {
							distanceToGround = hit.distance;
							if (distanceToGround<0.1f && vertical_velocity> -0.01f && vertical_velocity< 0.01f )  {
								on_ground = true;
							}
						}

						
						in_pitch = pitch_roll_magnitude*Mathf.Cos(Mathf.Deg2Rad*angle_move);
						in_roll =pitch_roll_magnitude*Mathf.Sin(Mathf.Deg2Rad*angle_move);			
						
				
					}
					else {
						
						// Sub-modes other than 2, 3 and 4 fly the sticks unchanged.
						in_pitch = joy_in_pitch;
						in_roll = joy_in_roll;
						
					}
					
					// Any stick movement or return-home re-arms both snapshot latches, so the next
					// centring takes a fresh hold point.
					once = true;
					once_2 = true;
				}
			}
				
				
			//THROTTLE
			if (joy_in_throttle < 0.005f && joy_in_throttle > -0.005f) {
				// Throttle inside the ±0.005 dead band counts as centred. The target height is
				// taken at once and then retaken when vertical speed first settles, so the craft
				// holds the height where it actually stopped.
				if (countii == 0) {
					level_flight = this.transform.position.y;
					countii = 1;
				}
				if (counti == 0 && vertical_velocity <0.2f && vertical_velocity > -0.2f) {
					level_flight = this.transform.position.y;
					counti = 1;
				}	
				// Positive when the craft is below its target height.
				vertical_hold = level_flight-this.transform.position.y;
			}
			else {
				vertical_hold = 0;
				counti = 0;
				countii = 0;
			}
			
			// The first term is the per-motor hover command: each motor gives
			// in_throttle*torque_multiplier, and four of them must lift mass*9.8. With mass 0.04
			// and torque 0.1 it is 0.98. Height error adds 0.6 per unit, vertical speed damps at
			// 0.1, and the stick adds up to ±2.
			in_throttle = 9.8f*this.rigidbody.mass*0.25f/torque_multiplier+vertical_hold*0.6f-vertical_velocity*0.1f+joy_in_throttle*2f;
			// Smart throttle is kept within 0.1..2, so motors never fully stop in flight.
			if (in_throttle > 2) {
				in_throttle = 2;
			}
			if (in_throttle < 0.1f){
				in_throttle = 0.1f;
			}
				
		}
		else 
		{
			//NORMAL 
			
			if (altitude_hold == true) {
				// Normal-mode altitude hold uses stronger gains (2 per unit of error, 1 per unit
				// of vertical speed) and is clamped to 0..2.
				in_throttle = 9.8f*this.rigidbody.mass*0.25f/torque_multiplier+(level_flight-this.transform.position.y)*2f-this.rigidbody.velocity.y;
				if (in_throttle > 2) {
					in_throttle = 2;
				}
				if (in_throttle < 0){
					in_throttle = 0;
				}
				
			}
			else { 
				// Manual throttle is centred at 1, so stick -1 gives 0 and +1 gives 2. Hover
				// depends on tuning and is not necessarily at stick centre.
				in_throttle = joy_in_throttle+1f;
				// Resting on the ground with the stick exactly centred drops throttle to 0.7 so
				// the craft does not creep upward.
				if (on_ground == true && joy_in_throttle == 0) {
					in_throttle = in_throttle - 0.3f;
				}
			}
			
			
			in_pitch = joy_in_pitch;
			in_roll = joy_in_roll;
			in_yaw = joy_in_yaw;
			// Normal mode restores the player's stabilisation gain that smart mode overrode with
			// 0.0004.
			auto_stabilize_senstivity = auto_stabilize_senst;
		
		}
		
    //Assigning the actual values of the roll, pitch and yaw to the In-Game variables.
    if (this.transform.rotation.eulerAngles.x < 180)
            {
                // Euler angles arrive in 0..360; subtracting 360 above 180 centres them, so 350
                // becomes -10.
                pitch = this.transform.rotation.eulerAngles.x;

            }
            else {
                pitch = this.transform.rotation.eulerAngles.x - 360;

            }

            if (this.transform.rotation.eulerAngles.z < 180)
            {
                roll = this.transform.rotation.eulerAngles.z;

            }
            else
            {
                roll = this.transform.rotation.eulerAngles.z - 360; 
            }

            // Yaw keeps 0..360 and is used by the smart-mode steering on the next step.
            yaw = this.transform.eulerAngles.y;
            //Change the auto Stabilize senstivity when there is altitude hold

            //These are the values of the roll and pitch auto stabilize of the drone.
            Stabilize_pitch = auto_stabilize_senstivity;
            Stabilize_roll = auto_stabilize_senstivity;
            // The non-short-circuit | evaluates both sides. With altitude hold on, or with a gain
            // above 0.00019, which includes the default 0.0002, stabilisation stays at full
            // strength.
            if (altitude_hold == true | auto_stabilize_senstivity > 0.00019f)
            {
                Stabilize_pitch = auto_stabilize_senstivity;
                Stabilize_roll = auto_stabilize_senstivity;
            }
            else
            {
                Stabilize_roll = auto_stabilize_senstivity;
                Stabilize_pitch = auto_stabilize_senstivity;
                // Otherwise stabilisation fades as the stick leaves centre. For example, gain
                // 0.0001 with in_roll 0.5 gives 0.00005.
                if (in_roll >= 0)
                {
                    Stabilize_roll = auto_stabilize_senstivity * (1f - in_roll);
                }
                if (in_roll < 0)
                {
                    Stabilize_roll = auto_stabilize_senstivity * (1f + in_roll);
                }
                if (in_pitch >= 0)
                {
                    Stabilize_pitch = auto_stabilize_senstivity * (1f - in_pitch);
                }
                if (in_pitch < 0)
                {
                    Stabilize_pitch = auto_stabilize_senstivity * (1f + in_pitch);
                }

                // Near full deflection (|stick| ≥ 0.95), stabilisation is switched off on both
                // axes so the craft can tilt freely.
                if (in_pitch >= 0.95f | in_pitch < -0.95f | in_roll >= 0.95f | in_roll < -0.95f)
                {
                    Stabilize_pitch = 0f;
                    Stabilize_roll = 0f;
                }
            }

            //The motor_torque variables are the result of the inputs of the pitch, roll and throttle and other Aero Dynamic forces that are applied to the UAV.
            //
            //These are the values of the speed of the motors as a result of the pitch, roll, throttle and instability that is applied to the UAV.

            motor_torque_front_left = in_throttle * torque_multiplier - in_pitch * control_senstivity - in_roll * control_senstivity + pitch * Stabilize_pitch + roll * Stabilize_roll + in_yaw * control_senstivity;
            // Mix for an X layout: pitch command lowers the front pair and raises the rear pair,
            // roll command splits left and right, yaw command works through diagonal pairs, and
            // pitch*Stabilize_pitch / roll*Stabilize_roll feed the current tilt back as
            // correction. For example, in_pitch 1 with sensitivity 0.01 gives fronts -0.01 and
            // rears +0.01.
            motor_torque_front_right = in_throttle * torque_multiplier - in_pitch * control_senstivity + in_roll * control_senstivity + pitch * Stabilize_pitch - roll * Stabilize_roll - in_yaw * control_senstivity;
            motor_torque_rear_left = in_throttle * torque_multiplier + in_pitch * control_senstivity - in_roll * control_senstivity - pitch * Stabilize_pitch + roll * Stabilize_roll - in_yaw * control_senstivity;
            motor_torque_rear_right = in_throttle * torque_multiplier + in_pitch * control_senstivity + in_roll * control_senstivity - pitch * Stabilize_pitch - roll * Stabilize_roll + in_yaw * control_senstivity;

            //This is where the each prop will affect the quadcopter each frame. Addforceatposition are feed from the variables above

            this.rigidbody.AddForceAtPosition(this.transform.up * motor_torque_front_left * coll_front_left * high_speed_collision, prop_front_left.position);
            // Each force acts along the body's up axis at its prop's position, so unequal forces
            // produce tilt. A coll flag of 0 or a zero high_speed_collision removes that thrust.
            this.rigidbody.AddForceAtPosition(this.transform.up * motor_torque_front_right * coll_front_right * high_speed_collision, prop_front_right.position);
            this.rigidbody.AddForceAtPosition(this.transform.up * motor_torque_rear_left * coll_rear_left * high_speed_collision, prop_rear_left.position);
            this.rigidbody.AddForceAtPosition(this.transform.up * motor_torque_rear_right * coll_rear_right * high_speed_collision, prop_rear_right.position);

            //This is where the RelativeTorque is applied, because of this you are able to manipulate yaw without the need of any other force. It
            // also means that you do not need 2 sets of propellers.

            this.rigidbody.AddRelativeTorque(0, in_yaw * control_senstive_yaw * in_throttle, 0);
            // Yaw torque scales with in_throttle, so yaw authority vanishes at zero throttle. The
            // particle effect and ground effect are switched off every step.
            particle_effects.particleSystem.emissionRate = 0;
			
			ground_effect_multiplier = 0;
			particle_effects.gameObject.SetActive(false);
	}

    /*=============
    //LATE UPDATE
    ===========*/

    void LateUpdate () {
	
		
		// Runs after every frame and uses the motor values from the most recent FixedUpdate.
		if (this.rigidbody.position.y > max_height_reached) {
			max_height_reached = this.rigidbody.position.y;	
		}
		
		//Set Repair Parameters
		
		coll_front_left = (prop_front_left.GetComponent("Prop")as Prop).coll;
		// Pulls each prop's coll state from its Prop component before it scales that prop's spin
		// and thrust.
		coll_front_right = (prop_front_right.GetComponent("Prop")as Prop).coll;
		coll_rear_left = (prop_rear_left.GetComponent("Prop")as Prop).coll;
		coll_rear_right = (prop_rear_right.GetComponent("Prop")as Prop).coll;
		
		
		//Break Parts
		if (motor_torque_front_left > 0.15f && coll_front_left == 0) {
			(prop_front_left.GetComponent("Prop")as Prop).coll_back = 1;
			// A prop in the 0 state asked for more than 0.15 force sets coll_back on its Prop and
			// posts a message in its own slot.
			text_display[0] = "Prop Front Left Broken \n";
			text_print();
		}
		if (motor_torque_front_right > 0.15f && coll_front_right == 0) {
			(prop_front_right.GetComponent("Prop")as Prop).coll_back = 1;
			text_display[1] = "Prop Front Right Broken \n";
			text_print();
		}
		if (motor_torque_rear_left > 0.15f && coll_rear_left == 0) {
			(prop_rear_left.GetComponent("Prop")as Prop).coll_back = 1;
			text_display[2] = "Prop Rear Left Broken \n";
			text_print();
		}
		if (motor_torque_rear_right > 0.15f && coll_rear_right == 0) {
			(prop_rear_right.GetComponent("Prop")as Prop).coll_back = 1;
			text_display[3] = "Prop Rear Right Broken \n";
			text_print();
		}
		
		
		
		
		
		prop_front_left.Rotate(0,0,motor_torque_front_left*coll_front_left*high_speed_collision*-3000*torque_mult_vfx);
		// Spin per frame is force × 3000 × torque_mult_vfx, with signs alternating by diagonal.
		// Hover at 0.098 with vfx 0.5 turns about 147 degrees per frame.
		prop_front_right.Rotate(0,0,motor_torque_front_right*coll_front_right*high_speed_collision*3000*torque_mult_vfx);
		prop_rear_left.Rotate(0,0,motor_torque_rear_left*coll_rear_left*high_speed_collision*3000*torque_mult_vfx);
		prop_rear_right.Rotate(0,0,motor_torque_rear_right*coll_rear_right*high_speed_collision*-3000*torque_mult_vfx);
		
		Color FL0 = prop_front_left.renderer.materials[0].color;
		// Material 0's alpha rises with force (hover: 0.098*15*0.5 ≈ 0.74) while material 1 below
		// gets 1 minus that. The two cross-fade as the prop speeds up.
		FL0.a = motor_torque_front_left*coll_front_left*15*torque_mult_vfx;
		prop_front_left.renderer.materials[0].color = FL0;
		Color FR0 = prop_front_right.renderer.materials[0].color;
		FR0.a = motor_torque_front_right*coll_front_right*15*torque_mult_vfx;
		prop_front_right.renderer.materials[0].color = FR0;
		Color RL0 = prop_rear_left.renderer.materials[0].color;
		RL0.a = motor_torque_rear_left*coll_rear_left*15*torque_mult_vfx;
		prop_rear_left.renderer.materials[0].color = RL0;
		Color RR0 = prop_rear_right.renderer.materials[0].color;
		RR0.a = motor_torque_rear_right*coll_rear_right*15*torque_mult_vfx;
		prop_rear_right.renderer.materials[0].color = RR0;
		
		Color FL1 = prop_front_left.renderer.materials[1].color;
		FL1.a = 1-motor_torque_front_left*coll_front_left*15*torque_mult_vfx;
		prop_front_left.renderer.materials[1].color = FL1;
		Color FR1 = prop_front_right.renderer.materials[1].color;
		FR1.a = 1-motor_torque_front_right*coll_front_right*15*torque_mult_vfx;
		prop_front_right.renderer.materials[1].color = FR1;
		Color RL1 = prop_rear_left.renderer.materials[1].color;
		RL1.a = 1-motor_torque_rear_left*coll_rear_left*15*torque_mult_vfx;
		prop_rear_left.renderer.materials[1].color = RL1;
		Color RR1 = prop_rear_right.renderer.materials[1].color;
		RR1.a = 1-motor_torque_rear_right*coll_rear_right*15*torque_mult_vfx;
		prop_rear_right.renderer.materials[1].color = RR1;
		
		// Audio pitch and volume follow force. Hover with the defaults gives pitch ≈ 0.59 and
		// volume ≈ 0.098.
		prop_front_left.audio.pitch = motor_torque_front_left*pitch_multiplier*torque_mult_vfx;
		prop_front_right.audio.pitch = motor_torque_front_right*pitch_multiplier*torque_mult_vfx;
		prop_rear_left.audio.pitch = motor_torque_rear_left*pitch_multiplier*torque_mult_vfx;
		prop_rear_right.audio.pitch = motor_torque_rear_right*pitch_multiplier*torque_mult_vfx;
		prop_front_left.audio.volume = motor_torque_front_left*volume_multiplier*torque_mult_vfx;
		prop_front_right.audio.volume = motor_torque_front_right*volume_multiplier*torque_mult_vfx;
		prop_rear_left.audio.volume = motor_torque_rear_left*volume_multiplier*torque_mult_vfx;
		prop_rear_right.audio.volume = motor_torque_rear_right*volume_multiplier*torque_mult_vfx;
		
		//Check Maximum Range
		
		float range = Vector3.Distance(this.transform.position, controller_location.position);
		// Range is straight-line distance to controller_location. Past max_range the level at
		// build index 0 loads.
		if (range > max_range) {
			Application.LoadLevel(0);
		}
		// The warning shows beyond max_range minus 150 (350 in scene 0) and is cleared when
		// closer. At exactly that distance the slot keeps its previous text.
		if (range > max_range - 150) {
			text_display[4] = "Nearing Max. Range, Return Back\n";
			text_print();
		}
		if (range < max_range - 150) {
			text_display[4] = "\n";
			text_print();
		}
		
		
		
		//Mountains Checkpoint Visibility
		
		if(range >100 && cam_human.gameObject.activeSelf == false) {
			Vector3 scale = mountains.transform.localScale;
			scale.x = range*0.01f*0.5f+0.5f;
			mountains.transform.localScale = scale;
			
			scale = mountains.transform.localScale;
			scale.y = range*0.01f*0.5f+0.5f;
			mountains.transform.localScale = scale;
			
			scale = mountains.transform.localScale;
			scale.z = range*0.01f*0.5f+0.5f;
			mountains.transform.localScale = scale;
		}
		else {
			Vector3 scale = mountains.transform.localScale;
			scale.x = 1;
			mountains.transform.localScale = scale;
			
			scale = mountains.transform.localScale;
			scale.y = 1;
			mountains.transform.localScale = scale;
			
			scale = mountains.transform.localScale;
			scale.z = 1;
			mountains.transform.localScale = scale;
			
		}
		
		//Splash Mattress for Scene 1
		
		if (scene_selected == 1) {
			// In scenes 1 and 2, falling below a fixed height cuts all thrust and marks every
			// prop. The message appears the next time text_print runs.
			if(this.rigidbody.position.y < -7.45f) {
				text_display[5] = "Splash.....\n";
				
				
				high_speed_collision = 0;
				(prop_front_left.GetComponent("Prop")as Prop).coll_back = 1;
				(prop_front_right.GetComponent("Prop")as Prop).coll_back = 1;
				(prop_rear_left.GetComponent("Prop")as Prop).coll_back = 1;
				(prop_rear_right.GetComponent("Prop")as Prop).coll_back = 1;
			}
		}
		//Splash Mattress for Scene 2
		if (scene_selected == 2) {
			if(this.rigidbody.position.y < -1f) {
				text_display[5] = "Splash.....\n";
				
				high_speed_collision = 0;	
				(prop_front_left.GetComponent("Prop")as Prop).coll_back = 1;
				(prop_front_right.GetComponent("Prop")as Prop).coll_back = 1;
				(prop_rear_left.GetComponent("Prop")as Prop).coll_back = 1;
				(prop_rear_right.GetComponent("Prop")as Prop).coll_back = 1;
			}
		}
	}
	
	//Make the motors stop when the quad collides too hard with an object.
	
	void OnCollisionEnter (Collision collision) {	
		
		// Any contact with relative speed above 15 cuts all thrust via high_speed_collision and
		// marks every prop on its Prop component.
		if (collision.relativeVelocity.magnitude > 15) {
			text_display[5] = "High Speed CRASH.....\n";
			text_print();
			
			high_speed_collision = 0;
			(prop_front_left.GetComponent("Prop")as Prop).coll_back = 1;
			(prop_front_right.GetComponent("Prop")as Prop).coll_back = 1;
			(prop_rear_left.GetComponent("Prop")as Prop).coll_back = 1;
			(prop_rear_right.GetComponent("Prop")as Prop).coll_back = 1;
		}
	}
	
	/// <summary>
	/// Joins all six slots in order; C# concatenation treats slots still null as empty.
	/// </summary>
	public void text_print() {
		warning_display.guiText.text = text_display[0]+text_display[1]+text_display[2]+text_display[3]+text_display[4]+text_display[5];
	}
}
