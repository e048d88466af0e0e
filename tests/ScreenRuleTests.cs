// The rules of the settings and controller-mapping screens and of the HUD's units.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the rules behind the settings screen (level 1), the controller-mapping screen (level 9),
/// the UAV choice (level 3) and the imperial HUD units. Each test starts a fresh Player with
/// Sim.Start, presses screen controls through Do, and reads back screen labels, PlayerPrefs and
/// component fields found by name. The save-and-reload test writes PlayerPrefs to a temp file with
/// Save and builds a second Player from that path, so it checks what survives a reload.
/// </summary>
public class ScreenRuleTests
{
    [Fact]
    public void Input_mapping_keeps_one_axis_a_direction_and_restores_its_defaults()
    {
        var player = Sim.Start(9);
        // Axis 7 and then axis 8 are mapped to right-vertical, which should leave only axis 8 on
        // it, so axis 7 falls back to Un-Assigned.
        player.Do("frames 1;ui Input_Mapping axis_button_press_7;ui Input_Mapping map_RV;ui Input_Mapping axis_button_press_8;ui Input_Mapping map_RV;frames 1");
        // Axis 9 is given right-horizontal and then unassigned, so that direction is saved as 0 on
        // leaving.
        string screen = player.Do("ui Input_Mapping axis_button_press_9;ui Input_Mapping map_RH;ui Input_Mapping unassign_button_map;frames 1");
        Assert.Contains("Axis_Label_7: Un-Assigned\n", screen);
        Assert.Contains("Axis_Label_8: Right / Ver.\n", screen);
        Assert.Contains("Axis_Label_9: Un-Assigned\n", screen);
        player.Do("ui Input_Mapping back_button;frames 1");
        Assert.Equal(8, PlayerPrefs.GetInt("Right_Vertical_Joy"));
        Assert.Equal(0, PlayerPrefs.GetInt("Right_Horizontal_Joy"));
        player = Sim.Start(9);
        screen = player.Do("frames 1;ui Input_Mapping defaultSliders;frames 1");
        Assert.Contains("Axis_Label_1: Left / Hor.\n", screen);
        Assert.Contains("Axis_Label_4: Right / Ver. / Inv.\n", screen);
        Assert.Equal(-1, PlayerPrefs.GetInt("Right_Vertical_Joy_Inv"));
        // Axis 4 comes back inverted by default, so the positive input of 0.5 is expected to move
        // Controller_R to a negative z.
        player.Do("axis Fourth_Axis 0.5;frames 1");
        Assert.Equal(-0.125f, Sim.Get<Transform>("Controller_R").localPosition.z);
    }

    [Fact]
    public void Settings_saved_load_back_the_same_and_reset_gives_the_defaults()
    {
        var player = Sim.Start(1);
        player.Do("frames 1;ui Settings_Screen Control_Senstivity_PR 0.03;ui Settings_Screen Auto_Stability 0.0004;ui Settings_Screen D3D_Mode true");
        player.Do("ui Settings_Screen Attitude_Indicator false;ui Settings_Screen Challenges_Button false;ui Settings_Screen Gusty_Wind true");
        // Two presses of inputmode_change are expected to land on Mode 3, and UAV_Select leaves
        // for level 3.
        player.Do("ui Settings_Screen inputmode_change;ui Settings_Screen inputmode_change;ui Settings_Screen VR_Controller true;ui Settings_Screen VR_Controller_Confirm;frames 1;ui Settings_Screen UAV_Select;frames 1");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal("Off", PlayerPrefs.GetString("Attitude_Indicator"));
        Assert.Equal("Off", PlayerPrefs.GetString("Challenge_Button"));
        Assert.Equal(3, PlayerPrefs.GetInt("Input_mode"));
        Assert.Equal(1, PlayerPrefs.GetInt("Camera_VR"));
        // The second Player reads the file that Save wrote, so each slider and toggle below shows
        // a reloaded value.
        player = new Player(1, Save());
        string screen = player.Do("frames 1");
        Assert.Equal(0.03f, Sim.Get<Slider>("Slider_Pitch_Roll").value);
        // No command sets this slider, yet it is expected to come back as 0.00075.
        Assert.Equal(0.00075f, Sim.Get<Slider>("Slider_Pitch_Roll_P").value);
        Assert.Equal(0.0004f, Sim.Get<Slider>("Slider_Auto_Stabilize").value);
        Assert.True(Sim.Get<Toggle>("Toggle_3D").isOn);
        Assert.False(Sim.Get<Toggle>("Toggle_Normal").isOn);
        Assert.False(Sim.Get<Toggle>("Toggle_Attitude").isOn);
        Assert.False(Sim.Get<Toggle>("Toggle_Challenges").isOn);
        Assert.True(Sim.Get<Toggle>("Toggle_Gusty_Wind").isOn);
        Assert.True(Sim.Get<Toggle>("Toggle_VR").isOn);
        Assert.Contains("Input_Mode_Label: Mode 3", screen);
        // resetSliders should restore the defaults on the open screen.
        player.Do("ui Settings_Screen resetSliders;frames 1");
        Assert.Equal(0.02f, Sim.Get<Slider>("Slider_Pitch_Roll").value);
        Assert.True(Sim.Get<Toggle>("Toggle_Normal").isOn);
        Assert.True(Sim.Get<Toggle>("Toggle_Challenges").isOn);
        Assert.False(Sim.Get<Toggle>("Toggle_VR").isOn);
        Assert.Contains("Input_Mode_Label: Mode 2", Player.Show());
    }

    [Fact]
    public void Turning_VR_off_saves_it_off_and_the_flight_draws_a_flat_camera()
    {
        var player = Sim.Start(1, "Camera_VR=1");
        string screen = player.Do("frames 1;ui Settings_Screen VR_Controller false;ui Settings_Screen Fly;frames 2");
        Assert.Equal(0, PlayerPrefs.GetInt("Camera_VR"));
        Assert.Contains("camera Camera_Eye_Level", screen);
        Assert.DoesNotContain("camera Camera_VR", screen);
    }

    /// <summary>
    /// Writes the current PlayerPrefs to a new temp file and returns its path for a Player to load.
    /// </summary>
    static string Save()
    {
        string path = System.IO.Path.GetTempFileName();
        PlayerPrefs.Save(path);
        return path;
    }

    [Fact]
    public void Settings_pages_slide_the_touch_sliders_follow_the_finger_and_the_props_spin()
    {
        var player = Sim.Start(1, "Thrust_Multiplier=0.1");
        player.Do("frames 2;ui Settings_Screen page_change_button;frames 60");
        // With precision 0, the page's x only has to round to 0 once the slide stops.
        Assert.Equal(0, Sim.Get<RectTransform>("Page_2").anchoredPosition.x, 0);
        Assert.Contains("Page_Label: Page 2 of 2", Player.Show());
        Assert.Equal(0.2f, Sim.Get<Slider_Behavior>("Touch_Handle_Thrust").slider_range, 3);
        // Finger 1 is pressed at x 500 and moved to x 640 on the same row, and the handle's offset
        // is expected to follow to 0.25.
        player.Do("touch 1 500 360;frames 1;touch 1 640 360;frames 2");
        Assert.Equal(0.25f, Sim.Get<Slider_Behavior>("Touch_Handle_Thrust").slider_range_offset, 3);
        Quaternion spin = Sim.Get<Transform>("Propeller_0").localRotation;
        player.Do("axis Throttle 0.5;frames 1");
        Assert.NotEqual(spin.z, Sim.Get<Transform>("Propeller_0").localRotation.z);
        player.Do("ui Settings_Screen controller_mapping_button;frames 1");
        // Opening controller mapping from this level loads level 9 and saves Controller_Status as
        // 1.
        Assert.Equal(9, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("Controller_Status"));
    }

    [Fact]
    public void The_UAV_choice_places_and_colours_the_gimbal_mount_of_each_quad()
    {
        var player = Sim.Start(3, "Quad=1");
        player.Do("frames 1");
        Transform mount = Sim.Get<Transform>("Gimbal_Mount");
        Assert.Equal(0.051f, mount.localPosition.z);
        Assert.Equal(0.9f, mount.renderer.materials[0].color.r);
        // The choice is changed directly on the component, and the same mount Transform is read
        // again after one frame.
        Sim.Get<Quad_Select>("Quad_Select").quad_selected = 2;
        player.Do("frames 1");
        Assert.Equal(0.052f, mount.localPosition.z);
        Assert.Equal(0.05f, mount.renderer.materials[0].color.r);
    }

    [Fact]
    public void Imperial_units_show_feet_and_miles_an_hour()
    {
        var player = Sim.Start(0);
        string screen = player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 100");
        // 3.2808 feet per metre and 2.2369 mph per metre a second, rounded to whole numbers by f0;
        // at 10 m the text would read 33 Ft.
        Assert.Contains("Altitude: " + (Sim.Quad.transform.position.y * 3.2808f).ToString("f0") + " Ft.", screen);
        Assert.Contains("Speed: " + (Sim.Quad.rigidbody.velocity.magnitude * 2.2369f).ToString("f0") + " Mph", screen);
    }
}
