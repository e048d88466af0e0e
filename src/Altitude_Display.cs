/*
 * Shows the height of quad_altitude as a whole number in feet or meters, chosen once from the
 * stored Units setting.
 */
using System;
using UnityEngine;

[Serializable]
public class Altitude_Display : MonoBehaviour
{
    public Transform quad_altitude;
    private string  units_distance = "Ft.";
    private string  units_standard = "Imperial";
    private float  units_distance_m = 3.2808f;

	public virtual void  Start ()
	{
	    // These sizes last only until the first LateUpdate, which sets a thirty-fifth of the
	    // screen height every frame.
	    if (Screen.height > 900)
	        this.guiText.fontSize = 25;
	    else if (Screen.height > 700 && Screen.height < 900)
	        this.guiText.fontSize = 20;
	    else
	        this.guiText.fontSize = 15;
	    
	    units_standard = PlayerPrefs.GetString("Units");
	    // Any other value, an unset key included, gives meters.
	    if (units_standard == "Imperial")
	    {
	        units_distance_m = 3.2808f;
	        units_distance = "Ft.";
	    }
	    else
	    {
	        units_distance_m = 1;
	        units_distance = "M";
	    }
	}
	
	public virtual void  LateUpdate ()
	{
	    this.guiText.fontSize = Screen.height / 35;
	}
	
	public virtual void  Update ()
	{
	    // Under Imperial a height of 30.5 becomes 100.06, shown as "100 Ft.".
	    this.guiText.text = (quad_altitude.position.y * units_distance_m).ToString("f0") + " " + units_distance;
	}
	
	public virtual void  Main ()
	{
	    
	}
}
