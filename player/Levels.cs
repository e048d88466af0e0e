// The engine's part that its scene files held: each level of this project built in code from the
// real scripts, joined through their public fields.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each level's objects in code. Every level method makes GameObjects through Make and its
/// wrappers, then joins the scripts by assigning their public fields, so each script reaches its
/// partners through those fields and not by a lookup.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Only "0", "1", "3", "5" and "9" have builders. Any other string, such as "2", prints the
    /// message and creates no objects.
    /// </summary>
    public static void Build(string level)
    {
        if (level == "0") Flight();
        else if (level == "1") Settings_Screen();
        else if (level == "3") UAV_Choice();
        else if (level == "5") Challenge_Menu();
        else if (level == "9") Controller_Mapping();
        else Console.WriteLine("level " + level + " is not part of this project");
    }

    /// <summary>
    /// The parent is set before localPosition, so the position is an offset in the parent's space;
    /// with a null parent it is a world position. The listed component types are added when the
    /// object is created.
    /// </summary>
    static GameObject Make(string name, Transform parent, Vector3 position, params Type[] components)
    {
        var o = new GameObject(name, components);
        o.transform.parent = parent;
        o.transform.localPosition = position;
        return o;
    }

    /// <summary>
    /// Makes a root object at the origin with a GUITexture whose pixelInset is its screen rectangle
    /// in pixels. Because the transform stays at zero, the inset alone places it: Player's tap aims
    /// at the inset's centre, so Joystick_Left at (40, 40, 240, 240) is hit at (160, 160).
    /// </summary>
    static Transform Texture(string name, Rect inset, params Type[] components)
    {
        GameObject o = Make(name, null, Vector3.zero, components);
        o.AddComponent<GUITexture>().pixelInset = inset;
        return o.transform;
    }

    /// <summary>
    /// A root GUIText at the origin; the level code that calls this fills in or updates the text.
    /// </summary>
    static Transform Text(string name, string text)
    {
        GameObject o = Make(name, null, Vector3.zero);
        o.AddComponent<GUIText>().text = text;
        return o.transform;
    }

    /// <summary>
    /// A box collider of full size `size` centred on `position`. `trigger` chooses between a body
    /// that blocks and one that only reports entries. For Ground, a centre at y -0.5 with a height
    /// of 1 puts its top face at y 0.
    /// </summary>
    static Transform Solid(string name, Vector3 position, Vector3 size, bool trigger)
    {
        GameObject o = Make(name, null, position);
        Collider c = o.AddComponent<Collider>();
        c.size = size;
        c.isTrigger = trigger;
        return o.transform;
    }

    /// <summary>
    /// Gives the object a renderer with `materials` slots, each filled with a new Material.
    /// </summary>
    static Renderer Model(GameObject o, int materials)
    {
        Renderer r = o.AddComponent<Renderer>();
        r.materials = new Material[materials];
        for (int i = 0; i < materials; i++) r.materials[i] = new Material();
        return r;
    }

    /// <summary>
    /// Same as Make, then adds a Camera. Show lists only objects that carry a Camera component.
    /// </summary>
    static Transform Camera(string name, Transform parent, Vector3 position, params Type[] components)
    {
        GameObject o = Make(name, parent, position, components);
        o.AddComponent<Camera>();
        return o.transform;
    }

    /// <summary>Level 0: the flight.</summary>
    static void Flight()
    {
        Solid("Ground", new Vector3(0, -0.5f, 0), new Vector3(200, 1, 200), false);
        // The water sits at y -7.75, the same height the three boats are placed at further down.
        // Water_quad_bounce gets this transform as its water_ocean.
        Transform water = Make("Water_Ocean", null, new Vector3(0, -7.75f, 0)).transform;
        // A 2 x 10 x 2 column centred at y 5, so it stands from the ground's top at 0 up to 10.
        Solid("Obstacle", new Vector3(7, 5, 0), new Vector3(2, 10, 2), false);
        Transform mountains = Make("Mountains", null, new Vector3(0, 0, 400)).transform;

        // The quad's collider is 0.14 tall, so a centre at y 0.07 puts its bottom exactly on the
        // ground's top face at 0.
        GameObject quad = Make("Quadcopter", null, new Vector3(0, 0.07f, 0), typeof(Rigidbody), typeof(Collider));
        quad.GetComponent<Rigidbody>().angularDrag = 6;
        quad.GetComponent<Collider>().size = new Vector3(0.2f, 0.14f, 0.2f);
        var flight = quad.AddComponent<Quad_Dynamics_independent_propeller>();
        var bounce = quad.AddComponent<Water_quad_bounce>();
        bounce.water_ocean = water;
        // Fills slots 0 to 2 of the flight script's quads array. The array must already have at
        // least three slots, or the index throws.
        for (int i = 0; i < 3; i++)
        {
            flight.quads[i] = Make("Quad_Model_" + i, quad.transform, Vector3.zero).transform;
            Model(flight.quads[i].gameObject, 1);
        }
        // The four props sit 0.1 from the centre on each axis: front is +z, left is -x.
        flight.prop_front_left = Prop("Prop_Front_Left", quad.transform, new Vector3(-0.1f, 0, 0.1f));
        flight.prop_front_right = Prop("Prop_Front_Right", quad.transform, new Vector3(0.1f, 0, 0.1f));
        flight.prop_rear_left = Prop("Prop_Rear_Left", quad.transform, new Vector3(-0.1f, 0, -0.1f));
        flight.prop_rear_right = Prop("Prop_Rear_Right", quad.transform, new Vector3(0.1f, 0, -0.1f));
        flight.particle_effects = Make("Particle_Effects", quad.transform, Vector3.zero, typeof(ParticleSystem)).transform;
        flight.mountains = mountains;

        // The two stick pads sit at the left and right edges of the screen. The camera pad's inset
        // (540, 260, 200, 200) has its centre at (640, 360).
        flight.joystick_left = Texture("Joystick_Left", new Rect(40, 40, 240, 240), typeof(Joystick));
        flight.joystick_right = Texture("Joystick_Right", new Rect(1000, 40, 240, 240), typeof(Joystick));
        Transform joystick_cam = Texture("Joystick_Camera", new Rect(540, 260, 200, 200), typeof(Joystick_Camera_FPV));

        // Home_Point and GPS_Pos both start at the origin and turn towards the quad through
        // LookAtTarget.
        flight.home_point = Make("Home_Point", null, Vector3.zero, typeof(LookAtTarget)).transform;
        flight.home_point.GetComponent<LookAtTarget>().target = quad.transform;
        flight.home_point_hor = Make("Home_Point_Hor", null, Vector3.zero).transform;
        flight.GPS_pos = Make("GPS_Pos", null, Vector3.zero, typeof(LookAtTarget)).transform;
        flight.GPS_pos.GetComponent<LookAtTarget>().target = quad.transform;

        // The person stands 5 behind the quad's start. Their controller point is 1 up and 0.3
        // ahead, and their eye cameras are 1.7 up, all relative to the person, so walk mode
        // carries them along.
        GameObject human = Make("Human", null, new Vector3(0, 0, -5), typeof(Move_Human_Cam));
        flight.controller_location = Make("Controller_Location", human.transform, new Vector3(0, 1, 0.3f)).transform;
        // The order of this array is the order the camera button receives at its cams field. Slot
        // 0 is eye level, 1 wide eye level, 2 FPV, 3 gimbal, 4 the follow parent, 5 follow, 6
        // second FPV and 7 gimbal view.
        var cams = new Transform[8];
        cams[0] = Camera("Camera_Eye_Level", human.transform, new Vector3(0, 1.7f, 0), typeof(Camera_Angle_Toggle), typeof(LookAtTarget));
        cams[0].GetComponent<Camera_Angle_Toggle>().quad_c = quad.transform;
        cams[1] = Camera("Camera_Eye_Level_Wide", human.transform, new Vector3(0, 1.7f, 0), typeof(LookAtTarget));
        // A chained assignment: both eye-level cameras look at the quad.
        cams[0].GetComponent<LookAtTarget>().target = cams[1].GetComponent<LookAtTarget>().target = quad.transform;
        flight.cam_human = cams[0];
        flight.warning_display = Text("Warning", "");

        // This FPV camera rides on the quad 0.02 up and 0.12 ahead, and it is its own
        // VR_track_FPV.
        cams[2] = Camera("Camera_FPV_1", quad.transform, new Vector3(0, 0.02f, 0.12f), typeof(Camera_rotate));
        var fpv = cams[2].GetComponent<Camera_rotate>();
        fpv.joystick_Center = joystick_cam;
        fpv.VR_track_FPV = cams[2];
        // The gimbal is a chain: mount, Gimbal_H, V frame, Gimbal_V, camera frame, camera. Every
        // link is parented to the one before it, so reordering the links changes how the fixed
        // turns below combine.
        Transform mount = Make("Gimbal_Mount", quad.transform, Vector3.zero, typeof(Camera_Gimbal_Location)).transform;
        Model(mount.gameObject, 2);
        // The gimbal model's axes: H turns about the quad's roll axis, V about its pitch axis, and
        // the camera looks forward with its local x as its pitch axis.
        Transform gimbal_h = Make("Gimbal_H", mount, Vector3.zero, typeof(Gimbal_Cam_H)).transform;
        gimbal_h.localEulerAngles = new Vector3(0, 270, 0);
        gimbal_h.GetComponent<Gimbal_Cam_H>().Quadcopter = quad.transform;
        // The fixed 270 pitch sits on a plain frame between the two scripted joints, so Gimbal_V's
        // own local angles start from zero.
        Transform gimbal_v_frame = Make("Gimbal_V_Frame", gimbal_h, Vector3.zero).transform;
        gimbal_v_frame.localEulerAngles = new Vector3(270, 0, 0);
        Transform gimbal_v = Make("Gimbal_V", gimbal_v_frame, Vector3.zero, typeof(Gimbal_Cam_V)).transform;
        gimbal_v.GetComponent<Gimbal_Cam_V>().Quadcopter = quad.transform;
        gimbal_v.GetComponent<Gimbal_Cam_V>().joystick_Center = joystick_cam;
        // The (0, 90, 90) frame aligns the camera with the gimbal's V joint, as the axis note
        // above describes.
        Transform camera_frame = Make("Camera_Gimbal_Frame", gimbal_v, Vector3.zero).transform;
        camera_frame.localEulerAngles = new Vector3(0, 90, 90);
        cams[3] = Camera("Camera_Gimbal", camera_frame, Vector3.zero, typeof(Camera_rotate_Gimbal));
        cams[3].GetComponent<Camera_rotate_Gimbal>().joystick_Center = joystick_cam;
        // The gimbal view camera is a root object, not attached to the gimbal chain.
        cams[7] = Camera("Camera_Gimbal_View", null, Vector3.zero);
        // Placed at the quad's position at build time, (0, 0.07, 0). Slot 4 has no Camera
        // component, so Show never lists it; it only carries the follow camera in slot 5.
        cams[4] = Make("Camera_Follow_Parent", null, quad.transform.position, typeof(Cam_follow_Parent)).transform;
        cams[4].GetComponent<Cam_follow_Parent>().follow_Object = quad.transform;
        cams[5] = Camera("Camera_Follow", cams[4], Vector3.zero, typeof(Cam_Follow), typeof(Camera_Near_Distance));
        cams[5].GetComponent<Cam_Follow>().follow_height = 1;
        cams[5].GetComponent<Cam_Follow>().follow_distance = 3;
        cams[5].GetComponent<Camera_Near_Distance>().quad_c = quad.transform;
        // The second FPV camera sits 0.16 ahead on the quad and carries the tilt script.
        cams[6] = Camera("Camera_FPV_2", quad.transform, new Vector3(0, 0, 0.16f), typeof(Camera_tilt));

        GameObject vr = Make("Camera_VR", null, Vector3.zero, typeof(Camera), typeof(Cardboard), typeof(CardboardHead));
        // The attitude camera sits 100 below the origin, far under the ground and the water. Its
        // three indicators are placed 2 ahead of it along local z, and each one reads the quad.
        Transform attitude_cam = Camera("Camera_Attitude", null, new Vector3(0, -100, 0));
        Make("Att_Pitch", attitude_cam, new Vector3(0, 0, 2), typeof(Att_pitch)).GetComponent<Att_pitch>().quad = quad.transform;
        Make("Att_Roll", attitude_cam, new Vector3(0, 0, 2), typeof(Att_roll)).GetComponent<Att_roll>().quad = quad.transform;
        Make("Att_Yaw", attitude_cam, new Vector3(0, 0, 2), typeof(Att_yaw)).GetComponent<Att_yaw>().quad = quad.transform;

        // The altitude and speed readouts both take the quad's transform.
        Text("Altitude", "").gameObject.AddComponent<Altitude_Display>().quad_altitude = quad.transform;
        Text("Speed", "").gameObject.AddComponent<Speed_Display>().quad_speed = quad.transform;

        GameObject ads = Make("Advertise", null, Vector3.zero, typeof(advertise));
        GameObject defaults = Make("Defaults", null, Vector3.zero, typeof(Setting_up_defaults));
        // An 800 x 500 panel with its inset at (240, 110). It is parented under Advertise after it
        // is made.
        Transform display = Texture("Ad_Display", new Rect(240, 110, 800, 500), typeof(Never_show));
        display.gameObject.AddComponent<GUIText>().text = "Upgrade to the full version: no ads, all smart modes";
        display.parent = ads.transform;
        display.GetComponent<Never_show>().Text_pro = display;
        display.GetComponent<Never_show>().advertise_control = ads.transform;
        // Hidden only after all its fields are wired, so the scripts that show it later find it
        // complete.
        display.gameObject.SetActive(false);
        var ad = ads.GetComponent<advertise>();
        ad.adv_display = display;
        // advertise gets the Defaults object, whose Setting_up_defaults sets ispro.
        ad.Quadcopter_defaults = defaults.transform;
        ad.url_version = "http://www.adhost.example/QCFX/version.txt";

        // The camera button is a 100 x 40 texture in the corner with its own GUIText for a label.
        Transform camera_button = Texture("Camera_Button", new Rect(0, 0, 100, 40), typeof(Camera_GUI_Change_button));
        camera_button.gameObject.AddComponent<GUIText>();
        var change = camera_button.GetComponent<Camera_GUI_Change_button>();
        change.cams = cams;
        change.Camera_VR = vr.transform;
        change.joystick_cam = joystick_cam;
        change.Attitude_Camera = attitude_cam;
        change.Advertisement = ads.transform;
        change.VR_Text_Display = Text("VR_Text", "");
        change.quad = quad.transform;
        // The water bounce script also points at the camera button.
        bounce.Camera_selected = camera_button;

        // One notice, shared by the course, home and position buttons, starts hidden.
        Transform notice = Text("Upgrade_Notice", "Upgrade to use this smart mode");
        notice.gameObject.SetActive(false);
        // Each smart mode has an off texture and an on texture that carries the script. These
        // insets are empty, so a tap on them aims at (0, 0).
        Transform alt_off = Texture("Alt_Hold_Off", new Rect());
        Transform alt_on = Texture("Alt_Hold_On", new Rect(), typeof(Alt_hold_button));
        alt_on.GetComponent<Alt_hold_button>().Quad = quad.transform;
        alt_on.GetComponent<Alt_hold_button>().butt_off = alt_off;
        Transform crs_off = Texture("Course_Lock_Off", new Rect());
        Transform crs_on = Texture("Course_Lock_On", new Rect(), typeof(CourseLock_button));
        var crs = crs_on.GetComponent<CourseLock_button>();
        crs.Quadcopter = quad.transform; crs.butt_off = crs_off; crs.adv_set_text = notice;
        Transform hm_off = Texture("Home_Lock_Off", new Rect());
        Transform hm_on = Texture("Home_Lock_On", new Rect(), typeof(HomeLock_button));
        var hm = hm_on.GetComponent<HomeLock_button>();
        hm.Quadcopter = quad.transform; hm.butt_off = hm_off; hm.adv_set_text = notice;
        Transform pos_off = Texture("Position_Hold_Off", new Rect());
        Transform pos_on = Texture("Position_Hold_On", new Rect(), typeof(Position_Hold_button));
        var pos = pos_on.GetComponent<Position_Hold_button>();
        pos.Quadcopter = quad.transform; pos.butt_off = pos_off; pos.adv_set_text = notice;
        Transform smart_off = Texture("Smart_Off", new Rect());
        // The smart button holds all four on/off pairs.
        var smart = Texture("Smart_On", new Rect(), typeof(Smart_button)).GetComponent<Smart_button>();
        smart.Quad = quad.transform; smart.butt_off = smart_off;
        smart.Alt_Hold_button_ON = alt_on; smart.Alt_Hold_button_OFF = alt_off;
        smart.Crs_Lck_on = crs_on; smart.Crs_Lck_off = crs_off;
        smart.Hm_Lck_on = hm_on; smart.Hm_Lck_off = hm_off;
        smart.Pos_Hld_on = pos_on; smart.Pos_Hld_off = pos_off;
        Transform acc_off = Texture("Acc_Off", new Rect());
        var acc = Texture("Acc_On", new Rect(), typeof(Acc_button)).GetComponent<Acc_button>();
        // The accelerometer button drives the person (Move_Human_Cam) and reads the camera button.
        acc.Cam_human_cont = human.transform; acc.butt_off = acc_off; acc.current_cam = camera_button;
        // Its inset centre is (1089 + 85, 380 + 25) = (1174, 405), which is where the tap command
        // touches.
        Texture("Return_Home", new Rect(1089, 380, 170, 50), typeof(ReturnHome_button)).GetComponent<ReturnHome_button>().Quadcopter = quad.transform;
        Texture("Settings", new Rect(), typeof(Settings));
        Texture("Challenges", new Rect(), typeof(Challenges_button));
        Make("Exit", null, Vector3.zero, typeof(Exit));

        // Three boats at water height, spread on both sides of the origin.
        var boats = Make("Boats", null, Vector3.zero, typeof(Boat_Control)).GetComponent<Boat_Control>();
        boats.Boat_1 = Boat("Boat_1", new Vector3(150, -7.75f, 50));
        boats.Boat_2 = Boat("Boat_2", new Vector3(-150, -7.75f, 80));
        boats.Boat_3 = Boat("Boat_3", new Vector3(120, -7.75f, -140));

        var challenge = Make("Challenge", null, Vector3.zero, typeof(Challenge1)).GetComponent<Challenge1>();
        // A solid pad 0.3 tall centred at y 0.15 rests on the ground. Because it is solid,
        // Landing_Rect gets collision-stay events while the quad sits on it.
        challenge.landing_pad = Solid("Landing_Pad", new Vector3(-25, 0.15f, -5), new Vector3(2, 0.3f, 2), false);
        challenge.landing_pad.gameObject.AddComponent<Landing_Rect>();
        // A trigger 0.2 thick, 3 tall and 4 wide, centred at 5.66, spans heights 4.16 to 7.16.
        // Being a trigger, the quad flies through it and Pass_through_Rect gets OnTriggerEnter.
        challenge.rectangle = Solid("Pass_Rect", new Vector3(-13, 5.66f, -5), new Vector3(0.2f, 3, 4), true);
        challenge.rectangle.gameObject.AddComponent<Pass_through_Rect>();
        foreach (Transform t in new[] { challenge.landing_pad, challenge.rectangle })
        {
            // Both challenge objects get the "Challenge" tag and one material.
            t.gameObject.tag = "Challenge";
            Model(t.gameObject, 1);
        }
        challenge.displaytext = Text("Challenge_Text", "");
        challenge.displaytime = Text("Challenge_Time", "");
        challenge.quads = quad.transform;
    }

    /// <summary>
    /// A flat trigger collider 0.1 x 0.02 x 0.1 for each blade, which reports touches rather than
    /// blocking them. Each prop also gets an AudioSource and two material slots.
    /// </summary>
    static Transform Prop(string name, Transform quad, Vector3 position)
    {
        GameObject o = Make(name, quad, position, typeof(Collider), typeof(AudioSource), typeof(Prop));
        o.GetComponent<Collider>().size = new Vector3(0.1f, 0.02f, 0.1f);
        o.GetComponent<Collider>().isTrigger = true;
        Model(o, 2);
        return o.transform;
    }

    /// <summary>
    /// A 3 x 2 x 10 body of mass 1000 with gravity off, so it stays at the height it is given
    /// unless a force moves it. A drag of 1 slows it down.
    /// </summary>
    static Transform Boat(string name, Vector3 position)
    {
        Rigidbody body = Make(name, null, position, typeof(Rigidbody), typeof(Collider)).GetComponent<Rigidbody>();
        body.GetComponent<Collider>().size = new Vector3(3, 2, 10);
        body.mass = 1000;
        body.drag = 1;
        body.angularDrag = 1;
        body.useGravity = false;
        return body.transform;
    }

    /// <summary>Level 1: the settings screen.</summary>
    static void Settings_Screen()
    {
        var gui = Make("Settings_Screen", null, Vector3.zero, typeof(Slider_New_GUI)).GetComponent<Slider_New_GUI>();
        GameObject quad = Make("Quad_Model", null, Vector3.zero);
        // Same three model slots as in Flight, this time on the settings script's quads array.
        for (int i = 0; i < 3; i++)
        {
            gui.quads[i] = Make("Quad_Model_" + i, quad.transform, Vector3.zero).transform;
            Model(gui.quads[i].gameObject, 1);
        }
        // i % 2 picks left (-0.1) or right, and i < 2 picks front (+0.1) or rear. So 0 is front
        // left, 1 front right, 2 rear left and 3 rear right.
        for (int i = 0; i < 4; i++)
            Make("Propeller_" + i, quad.transform, new Vector3(i % 2 == 0 ? -0.1f : 0.1f, 0, i < 2 ? 0.1f : -0.1f), typeof(Propeller));
        // Both preview cameras start at the same spot, 0.5 up and 1 behind.
        gui.Quad_cam = Camera("Quad_Camera", null, new Vector3(0, 0.5f, -1));
        gui.Controller_cam = Camera("Controller_Camera", null, new Vector3(0, 0.5f, -1));
        gui.slider_T_CS_PR = Control<Slider>("Slider_Pitch_Roll");
        gui.slider_T_CS_Y = Control<Slider>("Slider_Yaw");
        gui.slider_T_AS = Control<Slider>("Slider_Auto_Stabilize");
        gui.slider_T_MCT = Control<Slider>("Slider_Thrust");
        gui.slider_T_DZT = Control<Slider>("Slider_Dynamic_Thrust");
        gui.slider_T_TW = Control<Slider>("Slider_Weight");
        gui.slider_T_AD = Control<Slider>("Slider_Drag");
        gui.slider_T_FPV_Tilt_angle = Control<Slider>("Slider_FPV_Tilt");
        gui.slider_T_max_TA = Control<Slider>("Slider_Max_Tilt");
        gui.slider_T_Roll_Pitch_P = Control<Slider>("Slider_Pitch_Roll_P");
        gui.slider_T_Roll_Pitch_I = Control<Slider>("Slider_Pitch_Roll_I");
        gui.slider_T_Roll_Pitch_D = Control<Slider>("Slider_Pitch_Roll_D");
        gui.slider_T_Yaw_P = Control<Slider>("Slider_Yaw_P");
        gui.slider_T_Yaw_I = Control<Slider>("Slider_Yaw_I");
        gui.slider_T_Yaw_D = Control<Slider>("Slider_Yaw_D");
        gui.normal_mode_T = Control<Toggle>("Toggle_Normal");
        gui.sports_mode_T = Control<Toggle>("Toggle_Sports");
        gui.Acro_mode_T = Control<Toggle>("Toggle_Acro");
        gui.D3D_mode_T = Control<Toggle>("Toggle_3D");
        gui.lights_flip_T = Control<Toggle>("Toggle_Lights_Flip");
        gui.challenges_toggle = Control<Toggle>("Toggle_Challenges");
        gui.Attitude_toggle = Control<Toggle>("Toggle_Attitude");
        gui.gusty_wind = Control<Toggle>("Toggle_Gusty_Wind");
        gui.ctrl_toggle = Control<Toggle>("Toggle_Controller");
        gui.VR_enable_T = Control<Toggle>("Toggle_VR");
        gui.VR_enable_T_text = Control<Text>("VR_Help");
        gui.VR_toggle_text = Control<Text>("VR_Label");
        gui.VR_purchase_button = Panel("VR_Purchase");
        gui.text_units = Control<Text>("Units_Label");
        gui.text_camera = Control<Text>("Camera_Label");
        gui.text_inputmode = Control<Text>("Input_Mode_Label");
        gui.slider_Text_MCT = Control<Text>("Thrust_Label");
        gui.slider_Text_DZT = Control<Text>("Dynamic_Thrust_Label");
        gui.slider_Text_TW = Control<Text>("Weight_Label");
        gui.slider_text_FPV_Tilt_angle = Control<Text>("FPV_Tilt_Label");
        gui.page_1 = Panel("Page_1");
        gui.page_2 = Panel("Page_2");
        gui.page_3 = Panel("Page_3");
        gui.page_4 = Panel("Page_4");
        gui.page_text = Control<Text>("Page_Label");
        // Page 2 starts 2500 to the right; the other pages stay at the origin.
        gui.page_2.GetComponent<RectTransform>().anchoredPosition = new Vector2(2500, 0);

        string[] names = { "Senstivity_P_R", "Senstivity_Y", "A_Stable", "Thrust", "Weight" };
        for (int i = 0; i < names.Length; i++)
        {
            Transform track = Texture("Touch_Slider_" + names[i], new Rect(0, 0, 420, 40), typeof(Slider_slide), typeof(Slider_position));
            Transform handle = Texture("Touch_Handle_" + names[i], new Rect(0, 0, 20, 40), typeof(Slider_Behavior));
            track.GetComponent<Slider_slide>().slider_button = handle;
            // line runs from 1 to 5, one value per touch slider.
            track.GetComponent<Slider_position>().line = i + 1;
            handle.GetComponent<Slider_Behavior>().slider_touch = track;
            handle.GetComponent<Slider_Behavior>().slider_name = names[i];
            // 720 / 8 is exactly 90 in integer division, so the handles sit at y 70, 160, 250, 340
            // and 430. This inset replaces the one given when the handle was made.
            handle.GetComponent<GUITexture>().pixelInset = new Rect(0, 720 / 8 * (i + 1) - 20, 20, 40);
        }
    }

    static Transform Panel(string name)
    {
        // A root object that holds only a RectTransform.
        return new GameObject(name, typeof(RectTransform)).transform;
    }

    /// <summary>A UI control on the screen's canvas.</summary>
    static Transform Control<T>(string name) where T : Component, new()
    {
        // T needs a parameterless constructor. The control's component is added onto a bare panel.
        Transform control = Panel(name);
        control.gameObject.AddComponent<T>();
        return control;
    }

    /// <summary>Level 3: the UAV choice.</summary>
    static void UAV_Choice()
    {
        GameObject select = Make("Quad_Select", null, Vector3.zero, typeof(Quad_Select));
        // The gimbal mount is a child of the selection object, and its quad_s points back to that
        // parent.
        GameObject mount = Make("Gimbal_Mount", select.transform, Vector3.zero, typeof(Camera_Gimbal_Location_S));
        mount.GetComponent<Camera_Gimbal_Location_S>().quad_s = select.transform;
        Model(mount, 2);
    }

    /// <summary>Level 5: the challenge menu.</summary>
    static void Challenge_Menu()
    {
        var menu = Make("Challenges_Select", null, Vector3.zero, typeof(Challenges_Select)).GetComponent<Challenges_Select>();
        // The menu's three texts are the challenge name, description and best time.
        menu.text_heading = Control<Text>("Challenge_Name");
        menu.text_challenge = Control<Text>("Challenge_Description");
        menu.text_time = Control<Text>("Challenge_Best_Time");
    }

    /// <summary>Level 9: the controller mapping screen.</summary>
    static void Controller_Mapping()
    {
        var map = Make("Input_Mapping", null, Vector3.zero, typeof(Input_Mapping)).GetComponent<Input_Mapping>();
        GameObject controller = Make("Controller", null, Vector3.zero);
        // The two controller halves sit 0.5 to either side of their shared parent.
        map.Controller_L = Make("Controller_L", controller.transform, new Vector3(-0.5f, 0, 0)).transform;
        map.Controller_R = Make("Controller_R", controller.transform, new Vector3(0.5f, 0, 0)).transform;
        map.page_main_T = Panel("Page_Main");
        map.page_map_T = Panel("Page_Map");
        // Like the settings pages, the map page starts 2500 to the right.
        map.page_map_T.GetComponent<RectTransform>().anchoredPosition = new Vector2(2500, 0);
        map.map_Text = Control<Text>("Map_Label");
        // Fills slots 1 to 20 of Axis_T and Axis_Text with a slider and a label each.
        for (int i = 1; i < 21; i++)
        {
            map.Axis_T[i] = Control<Slider>("Axis_" + i);
            map.Axis_Text[i] = Control<Text>("Axis_Label_" + i);
        }
    }
}
