// The rules the flight rests on: stick layouts, controller axes, the mixer, stabilisation, the
// ground cut, the flight modes, damage and range.
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the flight rules one at a time on level 0. Each test starts a player with chosen
/// PlayerPrefs keys, runs a short command batch and compares the quad's public fields with exact
/// expected values. Holds, return home, damage, range and water also move the quad with Sim.Place.
/// </summary>
public class FlightRuleTests
{
    [Theory]
    [InlineData(0, 0.4f, 0.8f, 0.6f, 0.2f)]
    [InlineData(1, 0.8f, 0.4f, 0.6f, 0.2f)]
    [InlineData(3, 0.8f, 0.4f, -0.2f, -0.6f)]
    [InlineData(4, 0.4f, 0.8f, -0.2f, -0.6f)]
    [InlineData(5, 0.4f, 0.3f, -0.3f, 0.2f)]
    public void Each_input_mode_takes_throttle_pitch_roll_and_yaw_from_its_sticks(int mode, float throttle, float pitch, float roll, float yaw)
    {
        var player = Sim.Start(0, "Input_mode=" + mode);
        // Every mode gets the same input: tilt 0.3 -0.1 0, stick 1 at (0.2, 0.4) and stick 2 at
        // (-0.6, 0.8). For mode 0, throttle 0.4 is stick 1's second value, pitch 0.8 is stick 2's
        // second value, roll 0.6 is stick 2's first value negated and yaw 0.2 is stick 1's first
        // value. Mode 5 expects pitch 0.3, the tilt's first value.
        player.Do("frames 1;tilt 0.3 -0.1 0;" + Sim.Stick(1, 0.2f, 0.4f) + ";" + Sim.Stick(2, -0.6f, 0.8f) + ";frames 2");
        var quad = Sim.Quad;
        Assert.Equal(throttle, quad.joy_in_throttle, 3);
        Assert.Equal(pitch, quad.in_pitch, 3);
        Assert.Equal(roll, quad.in_roll, 3);
        Assert.Equal(yaw, quad.in_yaw, 3);
    }

    [Fact]
    public void A_controller_in_mode_4_reads_the_mapped_axes_with_the_right_vertical_inverted()
    {
        var player = Sim.Start(0, "Controller_Status=1", "Input_mode=4");
        // In mode 4, Vertical 0.4 must become the throttle, Fourth_Axis 0.8 becomes pitch -0.8,
        // Horizontal 0.2 becomes roll -0.2 and Third_Axis -0.6 becomes yaw -0.6.
        player.Do("frames 1;axis Horizontal 0.2;axis Vertical 0.4;axis Third_Axis -0.6;axis Fourth_Axis 0.8;frames 1");
        var quad = Sim.Quad;
        Assert.Equal(0.4f, quad.joy_in_throttle, 3);
        Assert.Equal(-0.8f, quad.in_pitch, 3);
        Assert.Equal(-0.2f, quad.in_roll, 3);
        Assert.Equal(-0.6f, quad.in_yaw, 3);
    }

    [Fact]
    public void A_stick_mapped_to_an_axis_above_10_flies()
    {
        var player = Sim.Start(0, "Controller_Status=1", "Left_Vertical_Joy=12");
        // A mapping of 12 must read the axis named Twelveth_Axis as the throttle.
        player.Do("frames 1;axis Twelveth_Axis 0.8;frames 1");
        Assert.Equal(0.8f, Sim.Quad.joy_in_throttle, 3);
    }

    [Fact]
    public void The_mixer_speeds_the_rear_props_for_pitch_the_right_ones_for_roll_and_a_diagonal_for_yaw()
    {
        var player = Sim.Start(0);
        player.Do("frames 1;" + Sim.Stick(2, 0, 0.5f) + ";frames 2");
        var q = Sim.Quad;
        // Pitch 0.5 must put rear left 0.01 above front left, with both rear motors equal. Roll
        // -0.5 must put front right 0.01 above front left. Yaw 0.5 must put front left 0.01 above
        // front right, with front left and rear right, the diagonal pair, within 0.002 of each
        // other.
        Assert.Equal(0.01f, q.motor_torque_rear_left - q.motor_torque_front_left, 3);
        Assert.Equal(q.motor_torque_rear_right, q.motor_torque_rear_left, 4);
        player.Do(Sim.Stick(2, -0.5f, 0) + ";frames 2");
        Assert.Equal(0.01f, q.motor_torque_front_right - q.motor_torque_front_left, 3);
        player.Do("release 2;" + Sim.Stick(1, 0.5f, 0) + ";frames 2");
        Assert.Equal(0.01f, q.motor_torque_front_left - q.motor_torque_front_right, 3);
        Assert.InRange(q.motor_torque_front_left - q.motor_torque_rear_right, -0.002f, 0.002f);
    }

    [Fact]
    public void Stabilisation_fades_with_the_stick_below_the_default_and_stops_past_0_95()
    {
        var player = Sim.Start(0, "Auto_Stabilize=0.0001");
        player.Do("frames 1;" + Sim.Stick(2, 0, 0.5f) + ";frames 2");
        // With Auto_Stabilize 0.0001, a pitch stick of 0.5 must halve Stabilize_pitch to 0.00005
        // and leave Stabilize_roll at 0.0001. At full stick Stabilize_roll must read 0. With the
        // default setting, Stabilize_pitch at full stick must be 0.0002.
        Assert.Equal(0.00005f, Sim.Quad.Stabilize_pitch, 6);
        Assert.Equal(0.0001f, Sim.Quad.Stabilize_roll, 6);
        player.Do(Sim.Stick(2, 0, 1) + ";frames 2");
        Assert.Equal(0, Sim.Quad.Stabilize_roll);
        player = Sim.Start(0);
        player.Do("frames 1;" + Sim.Stick(2, 0, 1) + ";frames 2");
        Assert.Equal(0.0002f, Sim.Quad.Stabilize_pitch, 6);
    }

    [Fact]
    public void On_the_ground_a_centred_stick_cuts_the_throttle_until_the_quad_has_climbed()
    {
        var player = Sim.Start(0);
        player.Do("frames 2");
        // Resting with stick 1 centred, in_throttle must read 0.7 at height 0.07; after 20 frames
        // of climbing and a release it must read 1.
        Assert.Equal(0.7f, Sim.Quad.in_throttle, 4);
        Assert.Equal(0.07f, Sim.Quad.transform.position.y, 3);
        player.Do(Sim.Stick(1, 0, 0.5f) + ";frames 20;release 1;frames 2");
        Assert.Equal(1, Sim.Quad.in_throttle);
    }

    [Fact]
    public void Position_hold_captures_the_point_at_release_and_once_more_within_2_s()
    {
        var player = Sim.Start(0);
        player.Do("frames 1;" + Sim.Stick(1, 0, 0.4f) + ";frames 60;" + Sim.Stick(1, 0, 0) + ";button Smart;frames 20");
        player.Do(Sim.Stick(2, 0, 0.8f) + ";frames 100;release 2;frames 2");
        Transform point = Sim.Quad.GPS_pos;
        Assert.Equal(Sim.Quad.transform.position.z, point.position.z, 0);
        float first = point.position.z;
        int frames = 0;
        // Steps one frame at a time, at most 110 frames, until the point's z changes. The change
        // must come within 101 frames and move the point further along z, and the point must then
        // stay fixed for 200 frames.
        while (point.position.z == first && frames < 110) { player.Do("frames 1"); frames++; }
        Assert.InRange(frames, 1, 101);
        float second = point.position.z;
        Assert.True(second > first);
        player.Do("frames 200");
        Assert.Equal(second, point.position.z);
    }

    [Fact]
    public void Return_home_flies_at_the_highest_height_reached_kept_within_15_and_100()
    {
        var player = Sim.Start(0);
        player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 20;release 1;button Smart;frames 2");
        Sim.Place(new Vector3(30, 5, 30));
        player.Do("button ReturnHome;frames 20");
        // Placed at height 5, level_flight must read 15, the lower bound; at 120 it must read 100,
        // the upper bound. A second ReturnHome press must drop sm_mode to 1.
        Assert.Equal(15, Sim.Quad.level_flight);
        player.Do("frames 100");
        Assert.True(Sim.Quad.transform.position.y > 8);
        Sim.Place(new Vector3(30, 120, 30));
        player.Do("frames 5");
        Assert.Equal(100, Sim.Quad.level_flight);
        player.Do("button ReturnHome;frames 1");
        Assert.Equal(1, Sim.Quad.sm_mode);
    }

    [Fact]
    public void A_broken_prop_stops_its_motor_and_the_quad_dips_on_that_corner()
    {
        var player = Sim.Start(0);
        player.Do("frames 110;" + Sim.Stick(1, 0, 0.6f) + ";frames 30");
        // Setting coll to 0 on the front left prop must break only that prop, stop its spin and
        // turn both pitch and roll positive within 6 frames.
        Sim.Get<Prop>("Prop_Front_Left").coll = 0;
        Quaternion spin = Sim.Quad.prop_front_left.localRotation;
        string screen = player.Do("frames 6");
        Assert.Contains("Prop Front Left Broken", screen);
        Assert.DoesNotContain("Prop Front Right Broken", screen);
        Assert.Equal(spin.z, Sim.Quad.prop_front_left.localRotation.z);
        Assert.True(Sim.Quad.pitch > 0 && Sim.Quad.roll > 0, "pitch " + Sim.Quad.pitch + " roll " + Sim.Quad.roll);
    }

    [Fact]
    public void Nearing_the_range_warns_and_past_it_the_flight_restarts_but_scene_1_reaches_further()
    {
        var player = Sim.Start(0);
        player.Do("frames 1");
        // At z 360 the range warning must appear and at z 510 the quad object must be removed; in
        // scene 1 at z 510 there is no warning and max_range reads 1800.
        Sim.Place(new Vector3(0, 10, 360));
        Assert.Contains("Warning: Nearing Max. Range, Return Back", player.Do("frames 1"));
        GameObject quad = Sim.Quad.gameObject;
        Sim.Place(new Vector3(0, 10, 510));
        player.Do("frames 1");
        Assert.DoesNotContain(quad, Engine.objects);
        player = Sim.Start(0, "Scene=1");
        player.Do("frames 1");
        Sim.Place(new Vector3(0, 10, 510));
        Assert.DoesNotContain("Nearing Max. Range", player.Do("frames 1"));
        Assert.Equal(1800, Sim.Quad.max_range);
    }

    [Fact]
    public void Below_the_water_of_scene_2_the_quad_splashes_and_its_motors_stop()
    {
        var player = Sim.Start(0, "Scene=2");
        player.Do("frames 1");
        // At y -0.5 there must be no splash. At y -1.2 the splash must appear within 2 frames,
        // with high_speed_collision at 0 and the front left prop's coll_back at 1.
        Sim.Place(new Vector3(150, -0.5f, 0));
        Assert.DoesNotContain("Splash", player.Do("frames 1"));
        Sim.Place(new Vector3(150, -1.2f, 0));
        Assert.Contains("Splash.....", player.Do("frames 2"));
        Assert.Equal(0, Sim.Quad.high_speed_collision);
        Assert.Equal(1, Sim.Get<Prop>("Prop_Front_Left").coll_back);
    }
}
