// The rules of the views: the gimbal, the VR camera cycle and the attitude indicator.
using UnityEngine;
using Xunit;

/// <summary>
/// Checks three view rules on level 0. The gimbal camera stays level while the quad tilts, and its
/// look tilt resets on a double tap. The VR head starts on the saved camera and Next moves it on,
/// and the attitude camera draws only when the setting is On.
/// </summary>
public class ViewRuleTests
{
    /// <summary>
    /// LerpAngle from 0 with t at 1 maps an Euler angle into -180..180, so 350 becomes -10.
    /// </summary>
    static float Signed(float angle) { return Mathf.LerpAngle(0, angle, 1); }

    [Fact]
    public void The_gimbal_holds_the_camera_level_under_pitch_and_roll_and_a_double_tap_resets_its_tilt()
    {
        var player = Sim.Start(0, "Camera=2");
        player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 100;release 1;" + Sim.Stick(2, 0.5f, 0.5f) + ";frames 30");
        Vector3 quad = Sim.Quad.transform.eulerAngles, camera = Sim.Get<Transform>("Camera_Gimbal").eulerAngles;
        // The quad must be tilted past 10 degrees on both axes for the level checks below to mean
        // anything.
        Assert.True(Signed(quad.x) > 10 && Signed(quad.z) < -10, "quad " + quad);
        Assert.InRange(Signed(camera.x), -2, 2);
        Assert.InRange(Signed(camera.z), -2, 2);
        Assert.Equal(quad.y, camera.y, 1);
        player.Do("release 2;frames 50;touch 3 640 360;frames 1;touch 3 640 260;frames 20;release 3;frames 1");
        Assert.InRange(Signed(Sim.Get<Transform>("Camera_Gimbal").eulerAngles.x), 38, 42);
        // Two quick taps of finger 4 at the same point should bring the tilt back within 2 degrees
        // of level.
        player.Do("touch 4 640 360;frames 1;release 4;frames 1;touch 4 640 360;frames 1;release 4;frames 2");
        Assert.InRange(Signed(Sim.Get<Transform>("Camera_Gimbal").eulerAngles.x), -2, 2);
    }

    [Fact]
    public void In_VR_a_saved_FPV_2_starts_there_and_a_saved_Follow_at_eye_level_and_Next_goes_on()
    {
        // Each run holds the saved Camera value, the head's first target and its target after
        // Next.
        foreach (string[] run in new[] { new[] { "4", "Camera_FPV_2", "Camera_Eye_Level" }, new[] { "3", "Camera_Eye_Level", "Camera_FPV_1" } })
        {
            var player = Sim.Start(0, "Camera_VR=1", "Camera=" + run[0]);
            player.Do("frames 1");
            var head = Sim.Get<CardboardHead>("Camera_VR");
            Assert.Same(Sim.Get<Transform>(run[1]), head.target);
            // The head is expected to sit at its target's position, not only to point at it.
            Assert.Equal(head.target.position, head.transform.position);
            player.Do("button Next;frames 1");
            Assert.Same(Sim.Get<Transform>(run[2]), head.target);
        }
    }

    [Fact]
    public void The_attitude_indicator_draws_only_when_the_settings_leave_it_on()
    {
        // "Off" and "On" are not numbers, so Sim.Start stores them as strings.
        Assert.DoesNotContain("camera Camera_Attitude", Sim.Start(0, "Attitude_Indicator=Off").Do("frames 1"));
        Assert.Contains("camera Camera_Attitude", Sim.Start(0, "Attitude_Indicator=On").Do("frames 1"));
    }
}
