/*
 * Shows a button that opens scene 5 unless the "Challenge_Button" preference is "Off", in which
 * case Start deactivates its object; it resizes each LateUpdate and reacts to a touch starting on
 * it or to the "Challenges" input button.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Challenges_button : MonoBehaviour
{
    private string challenge_button;

    private int height_pos;

     public Challenges_button()
	{
		challenge_button = "On";
	}	

     public virtual void Start()
     {
		// GetString returns an empty string for a missing key, which is not "Off", so the button
		// stays shown.
		challenge_button = PlayerPrefs.GetString("Challenge_Button");

        if (challenge_button == "Off") gameObject.SetActive(false);
     }

     public virtual void LateUpdate()
     {
         var inset = guiTexture.pixelInset;
         inset.width = Screen.width / 7.5f;
         inset.height = Screen.width / 25.6f;
         guiTexture.pixelInset = inset;
        // Example at 1920 pixels wide: the inset is 256 by 75, and height_pos is -46 after
        // truncating -46.875, so inset.y becomes half the screen height plus 46.
        height_pos = (int)(guiTexture.pixelInset.height * -0.625f);
         inset = guiTexture.pixelInset;
         inset.x = 20;
         inset.y = Screen.height * 0.5f - height_pos;
         guiTexture.pixelInset = inset;
     }	

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began && (guiTexture.HitTest(touch.position)))
                {
                    Application.LoadLevel(5);
                }
            }
        }

		if (Input.GetButtonDown("Challenges")) 
		{
			Application.LoadLevel(5);
		}


    }
}
