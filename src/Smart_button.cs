/*
 * Shows a smart-mode toggle button in the top-right corner, scaled to the screen width, with a
 * paired off texture in the same place. It reads and flips smart_mode on the Quad's
 * Quad_Dynamics_independent_propeller component. It also switches which mode buttons are active:
 * altitude hold only outside smart mode and below flying mode 2, and course lock, home lock and
 * position hold only in smart mode. A touch on the button or the Smart input toggles the mode and
 * saves it to PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class Smart_button : MonoBehaviour
{
    public Transform Quad;
    public Transform butt_off;
    public Transform Alt_Hold_button_ON;
    public Transform Alt_Hold_button_OFF;
    public Transform Crs_Lck_on;
    public Transform Crs_Lck_off;
    public Transform Hm_Lck_on;
    public Transform Hm_Lck_off;
    public Transform Pos_Hld_on;
    public Transform Pos_Hld_off;
    /// <summary>
    /// Read once in Start, so a Flying_Mode preference changed later has no effect until the
    /// component restarts.
    /// </summary>
    private int flying_mode;
    private int height_pos;

    public Smart_button()
    {
    }

    public virtual void Start()
    {
        flying_mode = PlayerPrefs.GetInt("Flying_Mode");
    }

    public virtual void LateUpdate()
    {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width / 7.5f;
        inset.height = Screen.width / 25.6f;
        GetComponent<GUITexture>().pixelInset = inset;
        Rect off_inset = butt_off.GetComponent<GUITexture>().pixelInset;
        off_inset.width = Screen.width / 7.5f;
        off_inset.height = Screen.width / 25.6f;
        butt_off.GetComponent<GUITexture>().pixelInset = off_inset;
        // This is the distance from the top of the screen to the button's bottom edge; for
        // example, 1920x1080 gives a height of 76.8 and 216 - 96 = 120, so y = 960.
        height_pos = (int) (Screen.height / 5f + GetComponent<GUITexture>().pixelInset.height * -1.25f);
        inset = GetComponent<GUITexture>().pixelInset;
        inset.x = Screen.width - (GetComponent<GUITexture>().pixelInset.width + 20);
        inset.y = Screen.height - height_pos;
        GetComponent<GUITexture>().pixelInset = inset;
        off_inset = butt_off.GetComponent<GUITexture>().pixelInset;
        // The off texture reuses this button's width and height_pos, so the two overlap exactly.
        off_inset.x = Screen.width - (GetComponent<GUITexture>().pixelInset.width + 20);
        off_inset.y = Screen.height - height_pos;
        butt_off.GetComponent<GUITexture>().pixelInset = off_inset;
    }

    public virtual void Update()
    {
        // The on and off looks come from alpha alone: the visible texture is drawn at 0.5 and the
        // hidden one at 0.
        if (!((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode)
        {
            Color color = GetComponent<GUITexture>().color;
            color.a = 0;
            GetComponent<GUITexture>().color = color;
            Color off_color = butt_off.GetComponent<GUITexture>().color;
            off_color.a = 0.5f;
            butt_off.GetComponent<GUITexture>().color = off_color;
            if (flying_mode < 2)
            {
                Alt_Hold_button_ON.gameObject.SetActive(true);
                Alt_Hold_button_OFF.gameObject.SetActive(true);
            }
            else
            {
                Alt_Hold_button_ON.gameObject.SetActive(false);
                Alt_Hold_button_OFF.gameObject.SetActive(false);
            }
            Crs_Lck_on.gameObject.SetActive(false);
            Crs_Lck_off.gameObject.SetActive(false);
            Hm_Lck_on.gameObject.SetActive(false);
            Hm_Lck_off.gameObject.SetActive(false);
            Pos_Hld_on.gameObject.SetActive(false);
            Pos_Hld_off.gameObject.SetActive(false);
        }
        else
        {
            // Entering smart mode also clears altitude_hold every frame, so altitude hold cannot
            // stay on together with smart mode.
            Color color = GetComponent<GUITexture>().color;
            color.a = 0.5f;
            GetComponent<GUITexture>().color = color;
            Color off_color = butt_off.GetComponent<GUITexture>().color;
            off_color.a = 0;
            butt_off.GetComponent<GUITexture>().color = off_color;
            ((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold = false;
            Alt_Hold_button_ON.gameObject.SetActive(false);
            Alt_Hold_button_OFF.gameObject.SetActive(false);
            Crs_Lck_on.gameObject.SetActive(true);
            Crs_Lck_off.gameObject.SetActive(true);
            Hm_Lck_on.gameObject.SetActive(true);
            Hm_Lck_off.gameObject.SetActive(true);
            Pos_Hld_on.gameObject.SetActive(true);
            Pos_Hld_off.gameObject.SetActive(true);
        }
        // An sm_mode of 4 forces smart mode on every frame, so a toggle to off is undone on the
        // next Update while it holds.
        if (((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).sm_mode == 4)
            ((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode = true;
        if (Input.touchCount > 0)
        {
            // Every touch is checked, not just the first, so the button responds while another
            // finger is on the screen; each touch that begins on it toggles once.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began)
                    if (GetComponent<GUITexture>().HitTest(touch.position))
                        execute_smart();
            }
        }
        // Touch and button input are separate checks, so both in the same frame toggle twice and
        // leave the mode unchanged.
        if (Input.GetButtonDown("Smart"))
            execute_smart();
    }

    /// <summary>
    /// Flips smart_mode and then stores 1 or 0 under Smart_Mode to match the new value.
    /// </summary>
    public virtual void execute_smart()
    {
        ((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode = !((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode;
        if (!((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode)
            PlayerPrefs.SetInt("Smart_Mode", 0);
        if (((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode)
            PlayerPrefs.SetInt("Smart_Mode", 1);
    }

    public virtual void Main()
    {
    }
}
