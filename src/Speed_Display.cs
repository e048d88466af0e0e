/*
 * Shows the Quad's rigidbody speed as a whole number in mph or kph, chosen from the Units
 * preference, with a font size based on the screen height.
 */
using System;
using UnityEngine;

[Serializable]
public class Speed_Display : MonoBehaviour
{
    public Transform quad_speed;
    private string units_velocity;
    private string units_standard;
    private float units_velocity_m;

    public Speed_Display()
    {
        units_velocity = "Mph";
        units_standard = "Imperial";
        units_velocity_m = 2.2369f;
    }

    public virtual void Start()
    {
        if (Screen.height > 900)
            GetComponent<GUIText>().fontSize = 25;
        else
            if (Screen.height > 700 && Screen.height < 900)
                GetComponent<GUIText>().fontSize = 20;
            else
                GetComponent<GUIText>().fontSize = 15;
        // Any stored value other than "Imperial" selects metric.
        units_standard = PlayerPrefs.GetString("Units");
        if (units_standard == "Imperial")
        {
            units_velocity_m = 2.2369f;
            units_velocity = "Mph";
        }
        else
        {
            units_velocity_m = 3.6f;
            units_velocity = "Kph";
        }
    }

    public virtual void LateUpdate()
    {
        // Runs every frame after Start, so the size chosen in Start is replaced; for example, a
        // height of 1050 gives 30.
        GetComponent<GUIText>().fontSize = Screen.height / 35;
    }

    public virtual void Update()
    {
        // Velocity is in metres per second, so 10 m/s shows as "22 Mph" or "36 Kph".
        GetComponent<GUIText>().text = (quad_speed.rigidbody.velocity.magnitude * units_velocity_m).ToString("f0") + " " + units_velocity;
    }

    public virtual void Main()
    {
    }
}
