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
    private int flying_mode;
    private int height_pos;

    public Smart_button()
    {
    }

    public virtual void Start()
    {
        // An unset key reads as 0, which shows the altitude hold buttons. The value is read only
        // here, so later changes apply only when this component starts again.
        flying_mode = PlayerPrefs.GetInt("Flying_Mode");
    }

    public virtual void LateUpdate()
    {
        // Sizes follow the screen width every frame: width 1920 gives 256 by 75 pixels for both
        // textures.
        float x2 = Screen.width / 7.5f;
        {
        	var temp70 = GetComponent<GUITexture>().pixelInset;
        	temp70.width = x2;
        	GetComponent<GUITexture>().pixelInset = temp70;
        }
        float x = Screen.width / 25.6f;
        {
        	var temp71 = GetComponent<GUITexture>().pixelInset;
        	temp71.height = x;
        	GetComponent<GUITexture>().pixelInset = temp71;
        }
        float x4 = Screen.width / 7.5f;
        {
        	var temp72 = butt_off.GetComponent<GUITexture>().pixelInset;
        	temp72.width = x4;
        	butt_off.GetComponent<GUITexture>().pixelInset = temp72;
        }
        float x3 = Screen.width / 25.6f;
        {
        	var temp73 = butt_off.GetComponent<GUITexture>().pixelInset;
        	temp73.height = x3;
        	butt_off.GetComponent<GUITexture>().pixelInset = temp73;
        }
        // This must come after the height assignment above, because it reads that height: height
        // 1080 with a 75-pixel texture gives 216 - 93.75, truncated to 122, so y is 958.
        height_pos = (int) (Screen.height / 5f + GetComponent<GUITexture>().pixelInset.height * -1.25f);
        float x6 = Screen.width - (GetComponent<GUITexture>().pixelInset.width + 20);
        {
        	var temp74 = GetComponent<GUITexture>().pixelInset;
        	temp74.x = x6;
        	GetComponent<GUITexture>().pixelInset = temp74;
        }
        int x5 = Screen.height - height_pos;
        {
        	var temp75 = GetComponent<GUITexture>().pixelInset;
        	temp75.y = x5;
        	GetComponent<GUITexture>().pixelInset = temp75;
        }
        // This uses this texture's width, which equals butt_off's because both get the same size
        // above.
        float x8 = Screen.width - (GetComponent<GUITexture>().pixelInset.width + 20);
        {
        	var temp76 = butt_off.GetComponent<GUITexture>().pixelInset;
        	temp76.x = x8;
        	butt_off.GetComponent<GUITexture>().pixelInset = temp76;
        }
        int x7 = Screen.height - height_pos;
        {
        	var temp77 = butt_off.GetComponent<GUITexture>().pixelInset;
        	temp77.y = x7;
        	butt_off.GetComponent<GUITexture>().pixelInset = temp77;
        }
    }

    public virtual void Update()
    {
        // Alpha 0 hides one texture and 0.5 shows the other, so the pair displays the current on
        // or off state.
        if (!((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode)
        {
            int x = 0;
            {
            	var temp78 = GetComponent<GUITexture>().color;
            	temp78.a = x;
            	GetComponent<GUITexture>().color = temp78;
            }
            float x2 = 0.5f;
            {
            	var temp79 = butt_off.GetComponent<GUITexture>().color;
            	temp79.a = x2;
            	butt_off.GetComponent<GUITexture>().color = temp79;
            }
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
            float x3 = 0.5f;
            {
            	var temp80 = GetComponent<GUITexture>().color;
            	temp80.a = x3;
            	GetComponent<GUITexture>().color = temp80;
            }
            int x4 = 0;
            {
            	var temp81 = butt_off.GetComponent<GUITexture>().color;
            	temp81.a = x4;
            	butt_off.GetComponent<GUITexture>().color = temp81;
            }
            ((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).altitude_hold = false;
            // Altitude hold is forced off just above, and its buttons are hidden while smart mode
            // is on. The lock and hold buttons show instead.
            Alt_Hold_button_ON.gameObject.SetActive(false);
            Alt_Hold_button_OFF.gameObject.SetActive(false);
            Crs_Lck_on.gameObject.SetActive(true);
            Crs_Lck_off.gameObject.SetActive(true);
            Hm_Lck_on.gameObject.SetActive(true);
            Hm_Lck_off.gameObject.SetActive(true);
            Pos_Hld_on.gameObject.SetActive(true);
            Pos_Hld_off.gameObject.SetActive(true);
        }
        // While sm_mode is 4, smart mode is set back on every frame, so switching it off does not
        // stick.
        if (((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).sm_mode == 4)
            ((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode = true;
        if (Input.touchCount > 0)
        {
            // Only touches that begin this frame on the button toggle the mode, so a held finger
            // toggles it once.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began)
                    if (GetComponent<GUITexture>().HitTest(touch.position))
                        execute_smart();
            }
        }
        if (Input.GetButtonDown("Smart"))
            execute_smart();
    }

    public virtual void execute_smart()
    {
        ((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode = !((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode;
        // The new state is saved as 1 or 0 under Smart_Mode.
        if (!((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode)
            PlayerPrefs.SetInt("Smart_Mode", 0);
        if (((Quad_Dynamics_independent_propeller) Quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).smart_mode)
            PlayerPrefs.SetInt("Smart_Mode", 1);
    }

    public virtual void Main()
    {
    }
}
