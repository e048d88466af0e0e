// One test a job for the HUD texts, the VR mode, the camera rigs and walk mode, through level 0.
using UnityEngine;
using Xunit;

/// <summary>
/// Runs level 0 for each view job: the HUD texts and attitude indicator, the Cardboard VR camera
/// and its trial countdown, the look pad, double-tap reset and follow rigs, and walk mode driven by
/// tilt. Stick presses come from Sim.Stick, and positions and angles are read from named Transforms
/// after a fixed number of frames.
/// </summary>
public class ViewJobTests
{
    [Fact]
    public void Altitude_and_speed_texts_follow_the_units_and_the_attitude_indicator_the_quad()
    {
        var player = Sim.Start(0, "Units=Metric");
        // Sim.Stick(1, 0, 0.5f) gives "touch 1 160 220": the left pad's centre of 160, with y at
        // 160 plus half of 120.
        string screen = player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 100");
        float height = Sim.Quad.transform.position.y;
        Assert.Contains("Altitude: " + height.ToString("f0") + " M", screen);
        // 3.6 turns metres a second into km/h, while Altitude uses the height in metres unscaled.
        Assert.Contains("Speed: " + (Sim.Quad.rigidbody.velocity.magnitude * 3.6f).ToString("f0") + " Kph", screen);
        player.Do(Sim.Stick(1, 0, 0) + ";" + Sim.Stick(2, 0, 0.3f) + ";frames 30");
        // The indicator's x angle is expected to be 360 minus the quad's pitch, to one decimal
        // place.
        Assert.Equal(360 - Sim.Quad.pitch, Sim.Get<Transform>("Att_Pitch").localEulerAngles.x, 1);
    }

    [Fact]
    public void VR_mode_aims_the_Cardboard_head_and_restarts_the_trial_after_90_s()
    {
        var player = Sim.Start(0, "Camera_VR=1");
        string screen = player.Do("frames 2");
        Assert.Contains("camera Camera_VR", screen);
        Assert.DoesNotContain("camera Camera_Attitude", screen);
        var head = Sim.Get<CardboardHead>("Camera_VR");
        Assert.Same(Sim.Get<Transform>("Camera_Eye_Level"), head.target);
        player.Do("tap Camera_Button;frames 2");
        Assert.Same(Sim.Get<Transform>("Camera_FPV_1"), head.target);
        Assert.False(head.enableHeadTracking);
        // The countdown text is expected after 3050 frames, and the quad object should be gone
        // from Engine.objects 1500 frames later.
        Assert.Contains("VR_Text: Resetting Trial VR mode in: 29 secs.", player.Do("frames 3050"));
        GameObject quad = Sim.Quad.gameObject;
        player.Do("frames 1500");
        Assert.DoesNotContain(quad, Engine.objects);
    }

    [Fact]
    public void Camera_rigs_look_with_the_pad_reset_on_a_double_tap_and_follow_the_quad()
    {
        var player = Sim.Start(0, "Camera=1", "Quad=1");
        player.Do("frames 1;touch 3 640 360;frames 1;touch 3 640 460;frames 20");
        float looked = Sim.Get<Transform>("Camera_FPV_1").localEulerAngles.x;
        // Dragging finger 3 down by 100 pixels should tilt the FPV camera to between 270 and 355
        // degrees, that is 5 to 90 degrees below zero.
        Assert.InRange(looked, 270, 355);
        player.Do("release 3;frames 1;tap Joystick_Camera;frames 5;tap Joystick_Camera;frames 5");
        // LerpAngle(0, a, 1) maps 0..360 into -180..180, so 359.99 counts as close to 0.
        Assert.Equal(0, Mathf.LerpAngle(0, Sim.Get<Transform>("Camera_FPV_1").localEulerAngles.x, 1), 2);
        Assert.Equal(0.1183f, Sim.Get<Transform>("Gimbal_Mount").localPosition.y);
        player.Do("button Next;frames 1;touch 3 640 360;frames 1;touch 3 640 460;frames 20;release 3;frames 1");
        Assert.InRange(Sim.Get<Transform>("Camera_Gimbal").localEulerAngles.x, 270, 355);
        player.Do("button Next;" + Sim.Stick(1, 0, 0.5f) + ";frames 200");
        Vector3 quad = Sim.Quad.transform.position;
        Vector3 follow = Sim.Get<Transform>("Camera_Follow").position;
        Assert.Equal(quad.x, Sim.Get<Transform>("Camera_Follow_Parent").position.x, 3);
        Assert.True(follow.y > quad.y && Vector3.Distance(quad, follow) < 5);
        // The near clip plane is expected to be 0.3 only while the quad is between 10 and 50 high.
        Assert.Equal(quad.y > 10 && quad.y < 50 ? 0.3f : 0.04f, Sim.Get<Camera>("Camera_Eye_Level").nearClipPlane);
    }

    [Fact]
    public void Walk_mode_moves_the_person_by_the_tilt()
    {
        var player = Sim.Start(0);
        player.Do("frames 2;tap Acc_On;frames 2");
        Assert.True(Sim.Get<Move_Human_Cam>("Human").acc_move);
        Assert.Contains("Acc_On alpha 0.50", Player.Show());
        Vector3 start = Sim.Get<Transform>("Human").position;
        player.Do("tilt 0.5 -0.4 0;frames 100");
        Vector3 walked = Sim.Get<Transform>("Human").position - start;
        Assert.True(walked.x > 0.5f && System.Math.Abs(walked.z) < 0.01f && walked.y == 0, "walked " + walked);
        Assert.Equal(start.y + 1, Sim.Quad.controller_location.position.y);
        player = Sim.Start(0, "Camera=1");
        player.Do("frames 2;tap Acc_On;frames 2");
        // With the FPV camera saved, tapping Acc_On leaves walk mode off.
        Assert.False(Sim.Get<Move_Human_Cam>("Human").acc_move);
    }
}
