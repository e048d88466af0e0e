/*
 * Runs one of five timed flight challenges, picked by the integer stored under
 * "Challenge_selected". Start places and shows the rectangle and landing-pad markers for that
 * challenge and writes its instructions, and FixedUpdate sends every physics step to the matching
 * challenge method. Each method starts the clock on the first step with enough throttle and shows
 * elapsed seconds until check_time_end is set. When the goal is reached, read from the
 * Pass_through_Rect and Landing_Rect components, the method saves the time under that challenge's
 * best-time key if it beats the stored one. Challenge 5 also counts roll loops in detectLoop and
 * fails above a height of 31, and the check_once flags keep each one-shot step from repeating
 * within a scene load.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Challenge1 : MonoBehaviour
{
    /// <summary>
    /// Time.time at the first step with throttle; current_time is measured from it and keeps
    /// running after completion, while the shown time freezes through check_time_end.
    /// </summary>
    private float start_time;
    private float current_time;
    /// <summary>
    /// Copy of current_time taken at completion, used for the final display.
    /// </summary>
    private float end_time;
    public Transform landing_pad;
    public Transform rectangle;
    public Transform displaytext;
    public Transform displaytime;
    public Transform quads;
    /// <summary>
    /// Latches: check_once_s is set when the clock starts, check_once_e when the challenge
    /// completes, and check_once_p when the intermediate message (after the rectangle or after five
    /// loops) has been shown.
    /// </summary>
    private bool check_once_s;
    private bool check_once_e;
    private bool check_once_p;
    private int challenge_sel;
    /// <summary>
    /// Stored best time for the selected challenge. A value below 1, including the 0 that
    /// PlayerPrefs.GetFloat returns for a missing key, is swapped for 1500 at completion, so a
    /// first finish counts as a record.
    /// </summary>
    private float chall_Best_Time;
    private string new_record = "";
    /// <summary>
    /// Once true, the timer text stops updating; it is set on completion and, in challenge 5, on
    /// failure.
    /// </summary>
    private bool check_time_end;
    /// <summary>
    /// Ranges from 1 to 10 and picks one of ten pad positions in challenges 3 and 5.
    /// </summary>
    private int random_place;
    // variables for challenge 5
    private bool ch_failed;
    /// <summary>
    /// Loops counted so far; at 5, loop detection and the height check stop and landing is
    /// accepted.
    /// </summary>
    private int loop_complete;
    private bool half_loop_cc;
    /// <summary>
    /// Progress from 0 to 4 through roll bands in the rising-angle direction; 4 means a full roll
    /// has been seen.
    /// </summary>
    private int cc;
    private bool half_loop_cl;
    /// <summary>
    /// The same 0 to 4 progress for the falling-angle direction.
    /// </summary>
    private int cl;
    /// <summary>
    /// When the roll was last in the first band of either direction. More than a second later, a
    /// roll back near level (below 70 or above 290) sets cc back to 0.
    /// </summary>
    private float detect_time;

    /// <summary>
    /// Both markers are hidden first, so each challenge shows only the ones it uses. A selection
    /// outside 1 to 5, such as 0 for free flight, leaves both hidden and sets no text.
    /// </summary>
    public virtual void Start()
    {
        new_record = "";
        rectangle.renderer.enabled = false;
        landing_pad.renderer.enabled = false;

        // FixedUpdate dispatches on this value every step, and nothing else in this class changes
        // it.
        challenge_sel = PlayerPrefs.GetInt("Challenge_selected");

        if (challenge_sel == 1)
        {
            chall_Best_Time = PlayerPrefs.GetFloat("Challenge_1_Best_time");

            rectangle.transform.position = new Vector3(-13, 5.66f, -5);
            rectangle.transform.eulerAngles = new Vector3(270, 90, 0);
            landing_pad.transform.position = new Vector3(-25, 0.15f, -5);

            rectangle.renderer.enabled = true;
            landing_pad.renderer.enabled = true;
            displaytime.guiText.text = "0.00 Secs";

            displaytext.guiText.text = "Climb and Fly North through yellow\n" +
                                        "rectangle at around 18 ft.";
        }
        if (challenge_sel == 2)
        {
            chall_Best_Time = PlayerPrefs.GetFloat("Challenge_2_Best_time");

            landing_pad.transform.position = new Vector3(-23.73f, 8.147f, 5);

            landing_pad.renderer.enabled = true;
            displaytime.guiText.text = "0.00 Secs";

            displaytext.guiText.text = "Climb and Fly North and Land on Yellow\n" +
                                        "Quadpad in the Tower's opening";
        }
        if (challenge_sel == 3)
        {
            chall_Best_Time = PlayerPrefs.GetFloat("Challenge_3_Best_time");

            // Integer Random.Range excludes its upper bound, so the result is 1 to 10 and exactly
            // one of the ten lines below moves the pad.
            random_place = UnityEngine.Random.Range(1, 11);

            if (random_place == 1) landing_pad.transform.position = new Vector3(-14.55f, 9.25f, -25.2f);
            if (random_place == 2) landing_pad.transform.position = new Vector3(-38.5f, 3.17f, -35.02f);
            if (random_place == 3) landing_pad.transform.position = new Vector3(32.5f, 19.53f, -37.5f);
            if (random_place == 4) landing_pad.transform.position = new Vector3(60.5f, 0.15f, -18);
            if (random_place == 5) landing_pad.transform.position = new Vector3(-24.5f, 0.15f, 30.5f);
            if (random_place == 6) landing_pad.transform.position = new Vector3(-23.7f, 24.05f, 8.5f);
            if (random_place == 7) landing_pad.transform.position = new Vector3(-6.4f, 0.31f, -35.0f);
            if (random_place == 8) landing_pad.transform.position = new Vector3(0, 24.5f, -33);
            if (random_place == 9) landing_pad.transform.position = new Vector3(23, 0.15f, -19.5f);
            if (random_place == 10) landing_pad.transform.position = new Vector3(-0.05f, 0.15f, -32.4f);

            landing_pad.renderer.enabled = true;
            displaytime.guiText.text = "0.00 Secs";

            displaytext.guiText.text = "Find the Quadpad in this\n" +
                                        "Factory Complex and Land";
        }
        if (challenge_sel == 4)
        {
            chall_Best_Time = PlayerPrefs.GetFloat("Challenge_4_Best_time");

            rectangle.transform.position = new Vector3(-6.3f, 13.9f, -29.5f);
            landing_pad.transform.position = new Vector3(-6.3f, 15.78f, -29.5f);
            rectangle.renderer.enabled = true;
            landing_pad.renderer.enabled = true;
            displaytime.guiText.text = "0.00 Secs";

            displaytext.guiText.text = "Find and Fly through Yellow Rectangle";
        }
        if (challenge_sel == 5)
        {
            chall_Best_Time = PlayerPrefs.GetFloat("Challenge_5_Best_time");

            // Same ten positions as challenge 3; this is where the player lands after the loops.
            random_place = UnityEngine.Random.Range(1, 11);

            if (random_place == 1) landing_pad.transform.position = new Vector3(-14.55f, 9.25f, -25.2f);
            if (random_place == 2) landing_pad.transform.position = new Vector3(-38.5f, 3.17f, -35.02f);
            if (random_place == 3) landing_pad.transform.position = new Vector3(32.5f, 19.53f, -37.5f);
            if (random_place == 4) landing_pad.transform.position = new Vector3(60.5f, 0.15f, -18);
            if (random_place == 5) landing_pad.transform.position = new Vector3(-24.5f, 0.15f, 30.5f);
            if (random_place == 6) landing_pad.transform.position = new Vector3(-23.7f, 24.05f, 8.5f);
            if (random_place == 7) landing_pad.transform.position = new Vector3(-6.4f, 0.31f, -35.0f);
            if (random_place == 8) landing_pad.transform.position = new Vector3(0, 24.5f, -33);
            if (random_place == 9) landing_pad.transform.position = new Vector3(23, 0.15f, -19.5f);
            if (random_place == 10) landing_pad.transform.position = new Vector3(-0.05f, 0.15f, -32.4f);

            landing_pad.renderer.enabled = true;
            displaytime.guiText.text = "0.00 Secs";

            displaytext.guiText.text = "Do 5 sideways loops staying below 100 ft. ";
        }
    }

    public virtual void LateUpdate()
    {
        // Font size follows screen height with integer division; for example, 1080 pixels gives 36
        // and 720 gives 24.
        displaytext.guiText.fontSize = Screen.height / 30;
        displaytime.guiText.fontSize = Screen.height / 30;
    }

    public virtual void FixedUpdate()
    {
        // challenge_sel is fixed after Start, so at most one method runs per step, and any other
        // value runs none.
        if (challenge_sel == 1) challenge_1();
        if (challenge_sel == 2) challenge_2();
        if (challenge_sel == 3) challenge_3();
        if (challenge_sel == 4) challenge_4();
        if (challenge_sel == 5) challenge_5();
    }

    /// <summary>
    /// Fly-through: timing starts on joystick throttle above 0.02 once the craft is off the ground.
    /// Passing the rectangle changes the instructions, and reaching the pad finishes the challenge
    /// only if the rectangle has already been passed.
    /// </summary>
    public virtual void challenge_1()
    {
        var collision_check = true;

        // check for takeoff once;
        if ((check_once_s == false) && (quads.GetComponent<Quad_Dynamics_independent_propeller>().joy_in_throttle > 0.02f)
            && (quads.GetComponent<Quad_Dynamics_independent_propeller>().on_ground == false))
        {
            start_time = Time.time;
            check_once_s = true;
        }

        if (check_once_s == true)
        {
            current_time = Time.time - start_time;
        }

        if (check_time_end == false)
        {
            displaytime.guiText.text = current_time.ToString("f2") + " secs";
        }

        // Pass_th_Coll is read every step and can stay true, so check_once_p is what stops this
        // text from being rewritten over later messages.
        if ((rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll == collision_check) && (check_once_p == false))
        {
            displaytext.guiText.text = "Land at yellow Quadpad ahead";
            check_once_p = true;
        }

        // Both flags must be true in the same step, so landing on the pad before passing the
        // rectangle does not finish the challenge.
        if ((rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll == collision_check)
            && (
            landing_pad.GetComponent<Landing_Rect>().coll_stay_check == collision_check
            )
            && (check_once_e == false))
        {
            check_time_end = true;
            // Example: with no stored record, GetFloat gave 0, which becomes 1500 here, so a
            // finish at 42.3 seconds is saved as the new best.
            if (chall_Best_Time < 1) chall_Best_Time = 1500;

            if (current_time < chall_Best_Time)
            {
                new_record = "New Record Time!! ";
                // Only the stored value is written; chall_Best_Time in memory is left as it was,
                // since check_once_e stops any second completion.
                PlayerPrefs.SetFloat("Challenge_1_Best_time", current_time);
            }

            displaytext.guiText.text = "Congrats.. Challenge Completed";

            end_time = current_time;
            // new_record is empty unless it was just set, giving for example "New Record Time!!
            // 42.30 secs" or just "42.30 secs".
            displaytime.guiText.text = new_record + end_time.ToString("f2") + " secs";
            check_once_e = true;
        }
    }

    /// <summary>
    /// Tower landing: unlike challenge 1, the clock starts on in_throttle above 0.05 with no ground
    /// check, and touching the pad alone completes the challenge.
    /// </summary>
    public virtual void challenge_2()
    {
        var collision_check = true;
        if ((check_once_s == false) && (quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle > (5 / 100.0f)))
        {
            start_time = Time.time;
            check_once_s = true;
        }

        if (check_once_s == true)
        {
            current_time = Time.time - start_time;
        }

        if (check_time_end == false)
        {
            displaytime.guiText.text = current_time.ToString("f2") + " secs";
        }

        if (
            (landing_pad.GetComponent<Landing_Rect>().coll_stay_check == collision_check)
            && (check_once_e == false)
            )
        {
            check_time_end = true;
            if (chall_Best_Time < 1) chall_Best_Time = 1500;

            if (current_time < chall_Best_Time)
            {
                new_record = "New Record Time!! ";
                PlayerPrefs.SetFloat("Challenge_2_Best_time", current_time);
            }

            displaytext.guiText.text = "Congrats.. Challenge Completed";

            end_time = current_time;
            displaytime.guiText.text = new_record + end_time.ToString("f2") + " secs";
            check_once_e = true;
        }
    }

    /// <summary>
    /// Same flow as challenge 2, with the pad at the random spot chosen in Start.
    /// </summary>
    public virtual void challenge_3()
    {
        var collision_check = true;
        // code for waitting until the game starts
        if ((check_once_s == false) && (quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle > (5 / 100.0f)))
        {
            start_time = Time.time;
            check_once_s = true;
        }

        if (check_once_s == true)
        {
            current_time = Time.time - start_time;
        }

        if (check_time_end == false)
        {
            displaytime.guiText.text = current_time.ToString("f2") + " secs";
        }

        if (
            (landing_pad.GetComponent<Landing_Rect>().coll_stay_check == collision_check)
            && (check_once_e == false)
            )
        {
            check_time_end = true;
            if (chall_Best_Time < 1) chall_Best_Time = 1500;

            if (current_time < chall_Best_Time)
            {
                new_record = "New Record Time!! ";
                PlayerPrefs.SetFloat("Challenge_3_Best_time", current_time);
            }

            displaytext.guiText.text = "Congrats.. Challenge Completed";

            end_time = current_time;
            displaytime.guiText.text = new_record + end_time.ToString("f2") + " secs";
            check_once_e = true;
        }
    }

    /// <summary>
    /// Rectangle hunt: passing through the rectangle switches the instructions, and completion
    /// needs both the pass flag and the pad stay flag, as in challenge 1 but with the in_throttle
    /// start.
    /// </summary>
    public virtual void challenge_4()
    {
        var collision_check = true;
        // code for waitting until the game starts
        if ((check_once_s == false) && (quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle > (5 / 100.0f)))
        {
            start_time = Time.time;
            check_once_s = true;
        }

        if (check_once_s == true)
        {
            current_time = Time.time - start_time;
        }

        if (check_time_end == false)
        {
            displaytime.guiText.text = current_time.ToString("f2") + " secs";
        }

        if ((rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll == collision_check) && (check_once_p == false))
        {
            displaytext.guiText.text = "Find and Land at Quadpad";
            check_once_p = true;
        }

        if ((rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll == collision_check)
            && (
            landing_pad.GetComponent<Landing_Rect>().coll_stay_check == collision_check
            )
            && (check_once_e == false))
        {
            check_time_end = true;
            if (chall_Best_Time < 1) chall_Best_Time = 1500;

            if (current_time < chall_Best_Time)
            {
                new_record = "New Record Time!! ";
                PlayerPrefs.SetFloat("Challenge_4_Best_time", current_time);
            }

            displaytext.guiText.text = "Congrats.. Challenge Completed";

            end_time = current_time;
            displaytime.guiText.text = new_record + end_time.ToString("f2") + " secs";
            check_once_e = true;
        }

        if ((rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll == collision_check)
            && (
            landing_pad.GetComponent<Landing_Rect>().coll_stay_check == collision_check
            )
            && (check_once_e == false))
        {
            check_time_end = true;
            if (chall_Best_Time < 1) chall_Best_Time = 1500;

            if (current_time < chall_Best_Time)
            {
                new_record = "New Record Time!! ";
                PlayerPrefs.SetFloat("Challenge_4_Best_time", current_time);
            }

            displaytext.guiText.text = "Congrats.. Challenge Completed";

            end_time = current_time;
            displaytime.guiText.text = new_record + end_time.ToString("f2") + " secs";
            check_once_e = true;
        }
    }

    /// <summary>
    /// Loop challenge: until five loops are counted, each step runs detectLoop and checks height.
    /// After that, the message changes once, and landing on the pad completes the challenge unless
    /// the run has failed.
    /// </summary>
    public virtual void challenge_5()
    {
        var collision_check = true;
        // code for waitting until the game starts
        if ((check_once_s == false) && (quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle > (5 / 100.0f)))
        {
            start_time = Time.time;
            check_once_s = true;
        }

        if (check_once_s == true)
        {
            current_time = Time.time - start_time;
        }

        // After failure, neither loops nor height are checked again and the display stays frozen,
        // though current_time keeps running.
        if (ch_failed == false)
        {
            if (loop_complete < 5) detectLoop();

            if (loop_complete < 5)
            {
                // loop failed if height goes past 100 ft = 31/0.3048 m = 102 ft
                if (quads.position.y > 31)
                {
                    displaytext.guiText.text = "Crossed Height 100 ft .. Challenge Failed";
                    ch_failed = true;
                    // Setting check_time_end freezes the shown time at the moment of failure.
                    // check_once_e is not set, but every completion check below also requires
                    // ch_failed to be false.
                    check_time_end = true;
                }
            }

        }

        if (check_time_end == false)
        {
            displaytime.guiText.text = current_time.ToString("f2") + " secs";
        }


        if ((loop_complete >= 5) && (check_once_p == false) && (ch_failed == false))
        {
            displaytext.guiText.text = "Find Quadpad and Land";
            check_once_p = true;
        }


        // Landing before the fifth loop is ignored; the same pad contact counts later, once the
        // loops are done.
        if (
            (landing_pad.GetComponent<Landing_Rect>().coll_stay_check == collision_check)
            && (loop_complete >= 5) && (check_once_e == false) && (ch_failed == false)
            )
        {
            check_time_end = true;
            if (chall_Best_Time < 1) chall_Best_Time = 1500;

            if (current_time < chall_Best_Time)
            {
                new_record = "New Record Time!! ";
                PlayerPrefs.SetFloat("Challenge_5_Best_time", current_time);
            }

            displaytext.guiText.text = "Congrats.. Challenge Completed";

            end_time = current_time;
            displaytime.guiText.text = new_record + end_time.ToString("f2") + " secs";
            check_once_e = true;
        }
    }

    /// <summary>
    /// Counts one loop each time the roll angle, eulerAngles.z in the range 0 to 360, passes
    /// through four bands in order. cc follows rising angles: 90–160 starts it, then 160–220,
    /// 220–280 and 280–360. cl follows falling angles: 220–270 starts it, then 160–220, below 90,
    /// then 40–90. All comparisons are strict, so an angle exactly on a band edge leaves progress
    /// unchanged.
    /// </summary>
    public virtual void detectLoop()
    {
        // roll 0 to transition
        if (quads.eulerAngles.z > 90)
        {
            if (quads.eulerAngles.z < 160)
            {
                // Re-entering the first band sets cc back to 1 from any stage, so a roll that
                // turns back has to pass the later bands again.
                cc = 1;
                detect_time = Time.time;
            }
        }

        // transition
        if (quads.eulerAngles.z > 160)
        {
            if (quads.eulerAngles.z < 220 && cc == 1) cc = 2;
        }

        // transition
        if (quads.eulerAngles.z > 220)
        {
            if (quads.eulerAngles.z < 280 && cc == 2) cc = 3;
        }

        // transition
        if (quads.eulerAngles.z > 280)
        {
            if (quads.eulerAngles.z < 360 && cc == 3) cc = 4;
        }

        if (quads.eulerAngles.z < 270)
        {
            if (quads.eulerAngles.z > 220)
            {
                // As with cc, re-entering 220–270 restarts cl at 1. This band overlaps cc's third
                // band, so a rising roll through it also starts cl and refreshes detect_time.
                cl = 1;
                detect_time = Time.time;
            }
        }

        if (quads.eulerAngles.z < 220)
        {
            if (quads.eulerAngles.z > 160 && cl == 1) cl = 2;
        }

        if (quads.eulerAngles.z < 160)
        {
            if (quads.eulerAngles.z < 90 && cl == 2) cl = 3;
        }

        if (quads.eulerAngles.z < 90)
        {
            // This check follows the previous one, so a single sample between 40 and 90 can move
            // cl from 2 to 3 and then straight to 4 in the same call.
            if (quads.eulerAngles.z > 40 && cl == 3) cl = 4;
        }

        //reset detection if needed

        if ((Time.time > (detect_time + 1)) && ((quads.eulerAngles.z < 70) || (quads.eulerAngles.z > 290)))
        {
            // This reset runs before the count below, and its upper range overlaps cc's last band.
            // A roll that reaches 300 more than a second after detect_time was last stamped
            // therefore clears cc instead of completing the loop.
            cc = 0;
        }

        // detect coordination
        if (cc == 4 || cl == 4)
        {
            // Example: samples at 120, 190, 250 and 300 degrees, each less than a second apart,
            // take cc to 1, 2, 3 and 4, and the sample at 250 restamps detect_time. The reset is
            // skipped and loop 1 is counted. Both counters are then cleared so one roll counts
            // only once.
            loop_complete = loop_complete + 1;
            displaytext.guiText.text = "Loop " + loop_complete + " Complete";
            cc = 0;
            cl = 0;
        }
    }
}
