// One test a job for the challenges and the ads, through the player's levels.
using UnityEngine;
using Xunit;

/// <summary>
/// Plays whole sessions by sending command strings to Player.Do and checks the screen text it
/// returns along with the static PlayerPrefs, Application.loadedLevel and Sim state left behind.
/// One test walks the challenge menu to challenge 1 and finishes it by placing the quad at two
/// points. The other compares a session run inside Sim.WithAdHost with one run outside it, then
/// counts how often the dismissable ad appears over 30 seeded runs.
/// </summary>
public class ChallengeAndAdJobTests
{
    [Fact]
    public void Challenge_1_from_the_menu_is_timed_and_its_first_finish_is_a_record()
    {
        var player = Sim.Start(0);
        player.Do("frames 2;tap Challenges;frames 2");
        Assert.Equal(5, Application.loadedLevel);
        string menu = player.Do("frames 1;ui Challenges_Select next_button;frames 1");
        Assert.Contains("Challenge_Name: Fly Through", menu);
        Assert.Contains("Challenge_Best_Time: Best Time: 0.00", menu);
        player.Do("ui Challenges_Select select_button;frames 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Challenge_selected"));
        Assert.Contains("Challenge_Text: Climb and Fly North through yellow", player.Do("frames 1"));
        // Stick 1 at 0.5 climbs for 50 frames and is then released, so the two placements below
        // start from the air.
        player.Do(Sim.Stick(1, 0, 0.5f) + ";frames 50;release 1");
        Sim.Place(new Vector3(-13, 5.66f, -5));
        Assert.Contains("Challenge_Text: Land at yellow Quadpad ahead", player.Do("frames 2"));
        Sim.Place(new Vector3(-25, 1, -5));
        // Stick 1 fully down at the pad lands the quad; the stored best time read next must be
        // between 1 and 3 and must match the message formatted to two decimals.
        string done = player.Do(Sim.Stick(1, 0, -1) + ";frames 100");
        Assert.Contains("Challenge_Text: Congrats.. Challenge Completed", done);
        float best = PlayerPrefs.GetFloat("Challenge_1_Best_time");
        Assert.InRange(best, 1, 3);
        Assert.Contains("Challenge_Time: New Record Time!! " + best.ToString("f2") + " secs", done);
    }

    [Fact]
    public void The_ad_host_ad_is_shown_and_its_counts_saved_and_the_upgrade_screen_dismissed()
    {
        Sim.WithAdHost(() =>
        {
            string screen = Sim.Start(0).Do("frames 5");
            Assert.Contains("Ad_Display alpha 0.50 texture 69 bytes", screen);
            Assert.Equal(3, PlayerPrefs.GetInt("Random_times_adv"));
            Assert.Equal(2, PlayerPrefs.GetInt("Adv_Show_Version"));
        });
        Assert.DoesNotContain("Ad_Display", Sim.Start(0).Do("frames 5"));
        Assert.False(PlayerPrefs.HasKey("Random_times_adv"));
        int shown = 0;
        for (int run = 0; run < 30; run++)
        {
            var player = Sim.Start(0, "Random_times_adv=1000");
            UnityEngine.Random.seed = run;
            // The seed is set after Sim.Start and before the frames run, so each run value gives
            // its own draw; runs without the ad or without display_default are skipped, and 4 to
            // 18 of the 30 must count.
            if (!player.Do("frames 2").Contains("Ad_Display")) continue;
            if (!Sim.Get<advertise>("Advertise").display_default) continue;
            shown++;
            Assert.DoesNotContain("Ad_Display", player.Do("tap Ad_Display;frames 2"));
            Assert.Equal(1, PlayerPrefs.GetInt("Pro_Text_Show"));
        }
        Assert.InRange(shown, 4, 18);
    }
}
