/*
 * Drives the challenge picker screen with three parallel six-entry arrays, where index 0 is free
 * flight and 1 to 5 are the challenges. Start loads the stored selection and best times before
 * filling in names and descriptions, and Update shows the entry at challenge_selected on three UI
 * Text objects every frame. The button methods move the index around the ring 0 to 5, and only
 * select_button saves it before returning to scene 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Challenges_Select : MonoBehaviour
{
    public	GUISkin customSkin_lowres;
	public	GUISkin customSkin_medres;
	public	GUISkin customSkin_highres;
	private	GUISkin customSkin;
	
	public	int 	challenge_selected;
		
	private int		sl_w;
	private int		sl_h;

	private	string[]	Challenges_Names;
	private	string[]	Challenges_Discription;
	private	float[] 	Challenges_Best_time;

	public	Transform text_heading;
	public  Transform text_challenge;
    public  Transform text_time;

    public	Transform	Main_Camera;

    private	bool	VR_on;

    public	Transform	VR_camera;
  
    public	Transform	canvas_events;

    public Transform Canvas_T;
	
	public Challenges_Select ()
	{
        // Six slots match indices 0 to 5; slot 0 of the best times is never loaded and stays 0.
        Challenges_Names = new string[6];
        Challenges_Discription = new string[6];
        Challenges_Best_time = new float[6];

    }
	
	public virtual void Start ()
	{
		load_values();
		Challenges_Names[0] = "No Challenge";
		Challenges_Discription[0] = "Free flight, no challenge set";
		Challenges_Names[1] = "Fly Through";
		Challenges_Discription[1] = "Climb and fly North through the yellow rectangle at around 18 ft, then land at the yellow Quadpad ahead";
		Challenges_Names[2] = "Tower Landing";
		Challenges_Discription[2] = "Climb and fly North and land on the yellow Quadpad in the Tower's opening";
		Challenges_Names[3] = "Find the Quadpad";
		Challenges_Discription[3] = "Find the Quadpad in this Factory Complex and land";
		Challenges_Names[4] = "Rectangle Hunt";
		Challenges_Discription[4] = "Find and fly through the yellow rectangle, then find and land at the Quadpad";
		Challenges_Names[5] = "Sideways Loops";
		Challenges_Discription[5] = "Do 5 sideways loops staying below 100 ft, then find the Quadpad and land";
	}

	// Update is called once per frame
	public virtual void Update ()
	{
		// Escape returns to scene 0 without saving the selection.
		if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel(0);
        
	   text_heading.gameObject.GetComponent<UnityEngine.UI.Text>().text = Challenges_Names[challenge_selected];
       
       text_time.gameObject.GetComponent<UnityEngine.UI.Text>().text = "Best Time: " + Challenges_Best_time[challenge_selected].ToString("f2");
       // Free flight has no time, so the line is blanked. A challenge never finished reads 0 from
       // PlayerPrefs and shows "Best Time: 0.00".
       if (challenge_selected == 0) text_time.gameObject.GetComponent<UnityEngine.UI.Text>().text = "";
        else
            text_time.gameObject.GetComponent<UnityEngine.UI.Text>().text = "Best Time: " + Challenges_Best_time[challenge_selected].ToString("f2");

        text_challenge.gameObject.GetComponent<UnityEngine.UI.Text>().text = Challenges_Discription[challenge_selected];
	}

	public virtual void load_values()
	{
		// Defaults to 0 when nothing is stored, which is the free flight entry.
		challenge_selected = PlayerPrefs.GetInt("Challenge_selected");
		Challenges_Best_time[1] = PlayerPrefs.GetFloat("Challenge_1_Best_time");
		Challenges_Best_time[2] = PlayerPrefs.GetFloat("Challenge_2_Best_time");
		Challenges_Best_time[3] = PlayerPrefs.GetFloat("Challenge_3_Best_time");
		Challenges_Best_time[4] = PlayerPrefs.GetFloat("Challenge_4_Best_time");
		Challenges_Best_time[5] = PlayerPrefs.GetFloat("Challenge_5_Best_time");
	}
		
	public virtual void save_values()
	{
		PlayerPrefs.SetInt("Challenge_selected",challenge_selected);
	}

	public virtual void next_button()
	{
		// Wraps so that next after 5 is 0, and previous_button takes 0 back to 5, keeping the
		// index valid for the arrays.
		if(challenge_selected == 5) challenge_selected = 0;
		else challenge_selected = challenge_selected+1;
	}

	public virtual void previous_button()
	{
		if(challenge_selected == 0) challenge_selected = 5;
		else challenge_selected = challenge_selected-1;
	}

	public virtual void select_button()
	{
		save_values();
		Application.LoadLevel(0);
	}
	public virtual void cancel_button()
	{
		Application.LoadLevel(0);
	}
}
