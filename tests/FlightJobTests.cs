// One test a job for the flight, the flight modes, damage, water and boats, through level 0.
using UnityEngine;
using Xunit;

/// <summary>
/// Flies level 0 through Player.Do command strings and checks the quad's transform, its public
/// fields and the screen text. Sim.Place and direct rotation writes set positions between command
/// batches, so each check reflects the commands issued since the last Sim.Start. The tests cover
/// stick and controller flight, altitude hold, smart mode and its locks, return home, prop damage
/// and restart, crashes, water and the boats.
/// </summary>
public class FlightJobTests
{
    [Fact]
    public void Manual_flight_on_the_sticks_climbs_flies_forward_and_lands()
    {
        var player = Sim.Start(0);
        string screen = player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 100");
        Vector3 climbed = Sim.Quad.transform.position;
        Assert.True(climbed.y > 3);
        Assert.DoesNotContain("Altitude: 0 Ft.", screen);
        // Stick 1 goes back to 0 while stick 2 goes to 0.3; the pitch must then settle between 2
        // and 60 degrees and the quad must gain more than 1 unit along z.
        screen = player.Do(Sim.Stick(1, 0, 0) + ";" + Sim.Stick(2, 0, 0.3f) + ";frames 100");
        float pitch = Sim.Quad.transform.eulerAngles.x;
        Assert.InRange(pitch, 2, 60);
        Assert.True(Sim.Quad.transform.position.z > climbed.z + 1);
        Assert.DoesNotContain("Speed: 0 Mph", screen);
        player.Do("release 2;" + Sim.Stick(1, 0, -1) + ";frames 500");
        // After 500 frames of full down stick, the quad must rest at height 0.07 (to two decimals)
        // and stay there for 100 more frames.
        Assert.Equal(0.07f, Sim.Quad.transform.position.y, 2);
        player.Do("frames 100");
        Assert.Equal(0.07f, Sim.Quad.transform.position.y, 2);
    }

    [Fact]
    public void Controller_flight_reads_the_mapped_axes_with_their_inversion()
    {
        // Left_Vertical_Joy=5 with Left_Vertical_Joy_Inv=-1 must turn the Fifth_Axis value of -0.5
        // into a throttle of 0.5, while the Vertical value of 1 is not what the throttle reads.
        var player = Sim.Start(0, "Controller_Status=1", "Left_Vertical_Joy=5", "Left_Vertical_Joy_Inv=-1");
        player.Do("frames 1;axis Fifth_Axis -0.5;axis Vertical 1;frames 100");
        Assert.True(Sim.Quad.transform.position.y > 3);
        Assert.Equal(0.5f, Sim.Quad.joy_in_throttle);
    }

    [Fact]
    public void Altitude_hold_keeps_the_height_and_lights_its_button()
    {
        var player = Sim.Start(0);
        player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 60;release 1;button Hold;frames 150");
        float held = Sim.Quad.transform.position.y;
        string screen = player.Do("frames 250");
        // Precision 0 means both heights must round to the same whole number after 250 more
        // frames.
        Assert.Equal(held, Sim.Quad.transform.position.y, 0);
        Assert.Contains("Alt_Hold_On alpha 0.50", screen);
        Assert.Contains("Alt_Hold_Off alpha 0.00", screen);
    }

    [Fact]
    public void Smart_mode_toggles_saves_and_swaps_the_buttons()
    {
        var player = Sim.Start(0);
        string screen = player.Do("frames 1;button Smart;frames 2");
        Assert.Equal(1, PlayerPrefs.GetInt("Smart_Mode"));
        Assert.Contains("Smart_On alpha 0.50", screen);
        Assert.Contains("Course_Lock_On", screen);
        Assert.Contains("Position_Hold_On alpha 0.50", screen);
        Assert.DoesNotContain("Alt_Hold_On", screen);
        screen = player.Do("button Smart;frames 2");
        Assert.Equal(0, PlayerPrefs.GetInt("Smart_Mode"));
        Assert.DoesNotContain("Course_Lock_On", screen);
        Assert.Contains("Alt_Hold_On", screen);
    }

    [Fact]
    public void Position_hold_brakes_and_holds_the_place_where_plain_flight_drifts_on()
    {
        foreach (bool smart in new[] { true, false })
        {
            var player = Sim.Start(0);
            // Both passes climb and centre stick 1; only the smart pass then turns smart mode on,
            // before stick 2 flies forward and is released.
            player.Do("frames 1;" + Sim.Stick(1, 0, 0.4f) + ";frames 100;" + Sim.Stick(1, 0, 0) + (smart ? ";button Smart" : "") + ";frames 50");
            player.Do(Sim.Stick(2, 0, 0.5f) + ";frames 100;release 2;frames 150");
            Vector3 stopped = Sim.Quad.transform.position;
            player.Do("frames 500");
            float drift = Vector3.Distance(stopped, Sim.Quad.transform.position);
            // Over the 500 frames after release, the smart pass must stay within 1 unit and the
            // plain pass must drift more than 2.
            if (smart) Assert.True(drift < 1, "held drift " + drift);
            else Assert.True(drift > 2, "free drift " + drift);
        }
    }

    [Fact]
    public void Course_lock_flies_the_stick_in_world_directions_once_paid()
    {
        var player = Sim.Start(0);
        // Unpaid, CourseLock only raises the upgrade notice and sm_mode stays 0; an Inventory of
        // Subscribed lets the same presses set sm_mode 2.
        player.Do("frames 1;button Smart;frames 2;button CourseLock;frames 1");
        Assert.Contains("Upgrade_Notice", Player.Show());
        Assert.Equal(0, Sim.Quad.sm_mode);
        player = Sim.Start(0, "Inventory=Subscribed");
        player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 20;release 1;button Smart;frames 2;button CourseLock;frames 2");
        Assert.Equal(2, Sim.Quad.sm_mode);
        Assert.Contains("Course_Lock_On alpha 0.50", Player.Show());
        Sim.Place(new Vector3(0, 10, 0));
        // The quad is yawed 90 degrees to face +x before stick 2 is pushed, yet the move must go
        // mainly along +z, with x under a third of z.
        Sim.Quad.transform.rotation = Quaternion.Euler(0, 90, 0);
        player.Do(Sim.Stick(2, 0, 0.5f) + ";frames 100");
        Vector3 moved = Sim.Quad.transform.position;
        Assert.True(moved.z > 2 && System.Math.Abs(moved.x) < moved.z / 3, "moved " + moved);
    }

    [Fact]
    public void Home_lock_flies_the_stick_forward_away_from_home_once_paid()
    {
        var player = Sim.Start(0);
        player.Do("frames 1;button Smart;frames 2;button HomeLock;frames 1");
        Assert.Contains("Upgrade_Notice", Player.Show());
        Assert.Equal(0, Sim.Quad.sm_mode);
        player = Sim.Start(0, "Inventory=Purchase Success");
        player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 20;release 1;button Smart;frames 2;button HomeLock;frames 1");
        // Purchase Success unlocks home lock as sm_mode 3; placed at (10, 10, 0), forward stick
        // must carry the quad past x 12, away from the origin, with z within 2.
        Assert.Equal(3, Sim.Quad.sm_mode);
        Sim.Place(new Vector3(10, 10, 0));
        player.Do(Sim.Stick(2, 0, 0.5f) + ";frames 100");
        Vector3 moved = Sim.Quad.transform.position;
        Assert.True(moved.x > 12 && System.Math.Abs(moved.z) < 2, "moved " + moved);
    }

    [Fact]
    public void Return_home_flies_back_from_40_m_and_lands_at_home()
    {
        var player = Sim.Start(0);
        player.Do("frames 1;" + Sim.Stick(1, 0, 0.5f) + ";frames 20;release 1;button Smart;frames 1");
        // Horizontally this is about 40 units from the origin: sqrt(20² + 35²) = sqrt(1625) ≈
        // 40.3.
        Sim.Place(new Vector3(20, 12, 35));
        player.Do("frames 20;tap Return_Home;frames 2");
        Assert.Equal(4, Sim.Quad.sm_mode);
        player.Do("frames 3000");
        Vector3 at = Sim.Quad.transform.position;
        Assert.True(new Vector2(at.x, at.z).magnitude < 3, "landed at " + at);
        Assert.Equal(0.07f, at.y, 2);
        Assert.True(Sim.Quad.on_ground);
    }

    [Fact]
    public void A_prop_that_hits_the_obstacle_breaks_and_the_flight_restarts_5_s_later()
    {
        var player = Sim.Start(0);
        // After 110 idle frames, stick 1 at 0.6 and stick 2 sideways at 0.5 must hit the obstacle
        // within 90 frames, report the front right prop broken, disable its renderer and make its
        // first material fully transparent.
        string screen = player.Do("frames 110;" + Sim.Stick(1, 0, 0.6f) + ";" + Sim.Stick(2, 0.5f, 0) + ";frames 90");
        Assert.Contains("Prop Front Right Broken", screen);
        Transform prop = Sim.Quad.prop_front_right;
        Assert.False(prop.renderer.enabled);
        Assert.Equal(0, prop.renderer.materials[0].color.a);
        GameObject quad = Sim.Quad.gameObject;
        // The quad object must still exist 240 frames later and be gone 20 frames after that, with
        // level 0 loaded again.
        player.Do("frames 240");
        Assert.Contains(quad, Engine.objects);
        player.Do("frames 20");
        Assert.DoesNotContain(quad, Engine.objects);
        Assert.Equal(0, Application.loadedLevel);
        screen = player.Do("release 1;release 2;frames 1;" + Sim.Stick(1, 0, 0.9f) + ";" + Sim.Stick(2, 0.9f, 0) + ";frames 70");
        // The stronger flight after the reload must pass x 6 without any Broken message.
        Assert.True(Sim.Quad.transform.position.x > 6, "hit in the first 2 s after the reload");
        Assert.DoesNotContain("Broken", screen);
    }

    [Fact]
    public void A_fall_from_30_m_is_a_high_speed_crash()
    {
        var player = Sim.Start(0);
        player.Do("frames 1");
        Sim.Place(new Vector3(0, 30, 0));
        string screen = player.Do(Sim.Stick(1, 0, -1) + ";frames 200");
        Assert.Contains("High Speed CRASH", screen);
        Assert.Equal(0, Sim.Quad.high_speed_collision);
    }

    [Fact]
    public void The_water_lifts_a_sunk_quad_and_flips_the_ocean_under_the_FPV_camera()
    {
        var player = Sim.Start(0, "Scene=1", "Camera=1");
        player.Do("frames 1");
        Sim.Place(new Vector3(150, -9, 0));
        player.Do("frames 5");
        Assert.True(Sim.Quad.rigidbody.velocity.y > 0);
        // In scene 1 with camera 1, a quad placed at y -9 must be rising within 5 frames while
        // Water_Ocean's y scale is -1; within 300 frames the scale is back to 1.
        Assert.Equal(-1, Sim.Get<Transform>("Water_Ocean").localScale.y);
        Assert.Contains("Splash.....", Player.Show());
        player.Do("frames 300");
        Assert.Equal(1, Sim.Get<Transform>("Water_Ocean").localScale.y);
    }

    [Fact]
    public void The_boats_sail_on()
    {
        var player = Sim.Start(0);
        Vector3 start = Sim.Get<Transform>("Boat_1").position;
        player.Do("frames 500");
        Assert.True(Vector3.Distance(start, Sim.Get<Transform>("Boat_1").position) > 1);
        Assert.NotEqual(0, Sim.Get<Transform>("Boat_2").eulerAngles.y);
    }
}
