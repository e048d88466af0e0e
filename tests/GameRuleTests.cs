// The rules of the trial times, the VR trial, the challenges, the purchase gate and the ads.
using UnityEngine;
using Xunit;

/// <summary>
/// Checks game rules that live in PlayerPrefs and screen text: trial times, the VR trial, challenge
/// records and failures, the challenge menu, the paid position hold and the ad version. Each test
/// seeds keys through Sim.Start, plays frames and reads the keys or screen back. The ad test also
/// saves the preferences to a temporary file and starts a Player from it.
/// </summary>
public class GameRuleTests
{
    [Fact]
    public void The_Settings_button_keeps_trial_time_only_for_scenes_1_and_2_under_120_s()
    {
        // There are three runs: scene 0 with a scene 2 trial of 0, scene 2 with 130, and scene 2
        // with 100. After 501 frames and Settings, only the last run's value changes, from 100 to
        // 110; the 130 run keeps its value and scene 1 stays 0 in every run.
        foreach (string[] run in new[] { new[] { "Scene=0", "0" }, new[] { "Scene=2", "130" }, new[] { "Scene=2", "100" } })
        {
            var player = Sim.Start(0, run[0], "Scene_Try_Time_S1=0", "Scene_Try_Time_S2=" + run[1]);
            player.Do("frames 501;tap Settings;frames 2");
            Assert.Equal(1, Application.loadedLevel);
            Assert.Equal(run[1] == "100" ? 110 : int.Parse(run[1]), PlayerPrefs.GetInt("Scene_Try_Time_S2"));
            Assert.Equal(0, PlayerPrefs.GetInt("Scene_Try_Time_S1"));
        }
    }

    [Fact]
    public void A_crash_reload_adds_the_time_since_the_game_started_to_the_trial_of_scene_2()
    {
        var player = Sim.Start(0, "Scene=2", "Scene_Try_Time_S2=20");
        player.Do("frames 150");
        // Setting coll_back on a prop at frame 150 must lead to a reload within 260 frames,
        // removing the prop object and raising the scene 2 trial from 20 to 28.
        Sim.Get<Prop>("Prop_Rear_Left").coll_back = 1;
        Prop prop = Sim.Get<Prop>("Prop_Rear_Left");
        player.Do("frames 260");
        Assert.DoesNotContain(prop.gameObject, Engine.objects);
        Assert.Equal(28, PlayerPrefs.GetInt("Scene_Try_Time_S2"));
    }

    [Fact]
    public void A_purchased_VR_mode_never_counts_down_nor_restarts()
    {
        var player = Sim.Start(0, "Camera_VR=1", "Enable_VR_purchased=1");
        player.Do("frames 2");
        GameObject quad = Sim.Quad.gameObject;
        // With VR purchased, 4600 frames must pass with the same quad object and no Resetting
        // Trial text.
        string screen = player.Do("frames 4600");
        Assert.Contains(quad, Engine.objects);
        Assert.DoesNotContain("Resetting Trial", screen);
    }

    [Fact]
    public void A_run_slower_than_the_record_is_not_a_record()
    {
        foreach (float record in new[] { 1.5f, 30f })
        {
            // InvariantCulture writes the record with a dot, such as 1.5, whatever the machine's
            // culture is.
            var player = Sim.Start(0, "Challenge_selected=2", "Challenge_2_Best_time=" + record.ToString(System.Globalization.CultureInfo.InvariantCulture));
            Assert.Contains("Tower's opening", player.Do("frames 1"));
            Sim.Place(new Vector3(-23.73f, 9.5f, 5));
            string done = player.Do(Sim.Stick(1, 0, -1) + ";frames 100");
            Assert.Contains("Challenge_Text: Congrats.. Challenge Completed", done);
            Assert.Equal(record > 1, done.Contains("New Record Time!!"));
            Assert.Equal(record > 1, PlayerPrefs.GetFloat("Challenge_2_Best_time") != record);
        }
    }

    [Fact]
    public void Challenge_5_counts_sideways_loops_and_fails_above_100_ft()
    {
        var player = Sim.Start(0, "Challenge_selected=5");
        player.Do("frames 60");
        // One roll is set per frame. The first pass turns one way through 120, 190, 250 and 285 to
        // 10, the second pass turns the other way, and each pass must report the next loop number.
        foreach (float roll in new float[] { 120, 190, 250, 285, 10 })
        {
            Sim.Quad.transform.rotation = Quaternion.Euler(0, 0, roll);
            player.Do("frames 1");
        }
        Assert.Contains("Challenge_Text: Loop 1 Complete", Player.Show());
        foreach (float roll in new float[] { 250, 190, 60, 70 })
        {
            Sim.Quad.transform.rotation = Quaternion.Euler(0, 0, roll);
            player.Do("frames 1");
        }
        Assert.Contains("Challenge_Text: Loop 2 Complete", Player.Show());
        foreach (float roll in new float[] { 120, 190, 250, 300, 10 })
        {
            Sim.Quad.transform.rotation = Quaternion.Euler(0, 0, roll);
            player.Do("frames 1");
        }
        Assert.Contains("Challenge_Text: Loop 3 Complete", Player.Show());
        Sim.Place(new Vector3(0, 32, 0));
        string failed = player.Do("frames 1");
        Assert.Contains("Challenge_Text: Crossed Height 100 ft .. Challenge Failed", failed);
        // After the failure at height 32, the time text must stay the same over the next 50
        // frames.
        Assert.Equal(TimeText(failed), TimeText(player.Do("frames 50")));
    }

    static string TimeText(string screen)
    {
        // Returns the text from "Challenge_Time: " up to its newline, without the newline. If the
        // label, or a newline after it, is absent, IndexOf gives -1 and Substring throws
        // ArgumentOutOfRangeException.
        int at = screen.IndexOf("Challenge_Time: ");
        return screen.Substring(at, screen.IndexOf('\n', at) - at);
    }

    [Fact]
    public void The_challenge_menu_wraps_around_and_the_flight_button_hides_when_off()
    {
        var player = Sim.Start(5);
        // From level 5, previous must wrap to the last entry, Sideways Loops, and next from there
        // must wrap to No Challenge, whose best time line is empty.
        Assert.Contains("Challenge_Name: Sideways Loops", player.Do("frames 1;ui Challenges_Select previous_button;frames 1"));
        Assert.Contains("Challenge_Name: No Challenge", player.Do("ui Challenges_Select next_button;frames 1"));
        Assert.Contains("Challenge_Best_Time: \n", Player.Show());
        player = Sim.Start(0, "Challenge_Button=Off");
        Assert.DoesNotContain("Challenges alpha", player.Do("frames 2;button Challenges;frames 1"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Unpaid_the_position_hold_button_shows_the_upgrade_notice_and_changes_nothing()
    {
        var player = Sim.Start(0);
        string screen = player.Do("frames 1;button Smart;frames 2;tap Position_Hold_On;frames 2");
        Assert.Contains("Upgrade_Notice: ", screen);
        // Unpaid, the tap shows Position_Hold_Off at alpha 0.20 and leaves GPS_mode true;
        // subscribed, it clears GPS_mode; with Camera_VR=1 the PosHold press raises no notice.
        Assert.Contains("Position_Hold_Off alpha 0.20", screen);
        Assert.True(Sim.Quad.GPS_mode);
        player = Sim.Start(0, "Inventory=Subscribed");
        screen = player.Do("frames 1;button Smart;frames 2;tap Position_Hold_On;frames 2");
        Assert.DoesNotContain("Upgrade_Notice", screen);
        Assert.False(Sim.Quad.GPS_mode);
        player = Sim.Start(0, "Camera_VR=1");
        Assert.DoesNotContain("Upgrade_Notice", player.Do("frames 1;button Smart;frames 2;button PosHold;frames 2"));
    }

    [Fact]
    public void A_newer_ad_version_brings_a_dismissed_ad_back()
    {
        Sim.WithAdHost(() =>
        {
            // With version 1 and Pro_Text_Show_net set, no ad shows, yet Adv_Show_Version is
            // stored as 2 and Random_times_adv as 3. The prefs are then saved to a temp file and
            // reloaded into a new Player; with Random_times_adv reset to 1, the ad shows again.
            Assert.DoesNotContain("Ad_Display", Sim.Start(0, "Random_times_adv=1", "Adv_Show_Version=1", "Pro_Text_Show_net=1").Do("frames 5"));
            Assert.Equal(2, PlayerPrefs.GetInt("Adv_Show_Version"));
            Assert.Equal(3, PlayerPrefs.GetInt("Random_times_adv"));
            string prefs = System.IO.Path.GetTempFileName();
            PlayerPrefs.Save(prefs);
            var player = new Player(0, prefs);
            PlayerPrefs.SetInt("Random_times_adv", 1);
            Assert.Contains("Ad_Display alpha 0.50 texture", player.Do("frames 5"));
        });
    }
}
