// One test a job for the screens and the leaving of the flight, through the player's levels.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the player through four flows and reads the screen text, PlayerPrefs or
/// Application.loadedLevel after each run of frames. The flows are the camera button cycle, the
/// settings round trip from level 0, the controller-mapping screen reached from level 1 and back,
/// and leaving a flight with Escape. Every test runs at least one frame before its first assertion.
/// </summary>
public class ScreenJobTests
{
    [Fact]
    public void Camera_switching_by_tap_and_Next_starts_at_the_saved_camera()
    {
        var player = Sim.Start(0, "Camera=1");
        // "Camera=1" is stored as an int because "1" parses as one, and the button label is
        // expected to name FPV 1.
        Assert.Contains("Camera_Button: Camera FPV 1", player.Do("frames 2"));
        string screen = player.Do("tap Camera_Button;frames 2");
        Assert.Contains("Camera_Button: Camera Gimbal", screen);
        Assert.Contains("camera Camera_Gimbal", screen);
        // A switch must also stop drawing the previous camera, not only draw the new one.
        Assert.DoesNotContain("camera Camera_FPV_1", screen);
        Assert.Contains("Camera_Button: Camera Follow", player.Do("button Next;frames 1"));
    }

    [Fact]
    public void Settings_screen_changes_are_saved_and_Fly_loads_the_flight()
    {
        var player = Sim.Start(0);
        player.Do("frames 1;button Settings;frames 1");
        Assert.Equal(1, Application.loadedLevel);
        player.Do("frames 1;ui Settings_Screen Total_Thrust 0.2;ui Settings_Screen Sports_Mode true;ui Settings_Screen Fly;frames 1");
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("Thrust_Multiplier"));
        Assert.Equal(1, PlayerPrefs.GetInt("Flying_Mode"));
        Assert.Equal(0, Application.loadedLevel);
        // Reopening settings checks that the values come back from the saved prefs.
        player.Do("button Settings;frames 2");
        Assert.Equal(0.2f, Sim.Get<Slider>("Slider_Thrust").value);
        Assert.True(Sim.Get<Toggle>("Toggle_Sports").isOn);
    }

    [Fact]
    public void Controller_mapping_moves_the_slider_and_saves_the_mapping()
    {
        var player = Sim.Start(1, "Right_Horizontal_Joy=3");
        player.Do("frames 1;ui Settings_Screen Total_Thrust 0.2;ui Settings_Screen controller_mapping_button;frames 1");
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("Thrust_Multiplier"));
        string screen = player.Do("frames 1;axis Third_Axis 0.5;frames 1");
        Assert.Contains("Axis_3 value 0.5", screen);
        player.Do("ui Input_Mapping axis_button_press_3;ui Input_Mapping map_LHI;frames 1");
        Assert.Equal(-0.5f, Sim.Get<Input_Mapping>("Input_Mapping").Left_Horizontal_Joy);
        Assert.Contains("Axis_Label_3: Left / Hor. / Inv.", Player.Show());
        player.Do("ui Input_Mapping back_button;frames 1");
        // The prefs are checked only after back_button, which also returns to level 1; -1 marks
        // the inverted choice.
        Assert.Equal(3, PlayerPrefs.GetInt("Left_Horizontal_Joy"));
        Assert.Equal(-1, PlayerPrefs.GetInt("Left_Horizontal_Joy_Inv"));
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("Axis_Label_3: Left / Hor. / Inv.\n", player.Do("frames 1;ui Settings_Screen controller_mapping_button;frames 2"));
    }

    [Fact]
    public void Escape_leaves_the_flight_keeping_the_trial_time_of_scene_1()
    {
        var player = Sim.Start(0, "Scene=1", "Scene_Try_Time_S1=30");
        player.Do("frames 500;key Escape;frames 1");
        // After 500 frames in scene 1, the saved trial time is expected to go from 30 to 40, and
        // level 6 to load with no objects left.
        Assert.Equal(40, PlayerPrefs.GetInt("Scene_Try_Time_S1"));
        Assert.Equal(6, Application.loadedLevel);
        Assert.Empty(Engine.objects);
    }
}
