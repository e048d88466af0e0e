/*
 * Lets the user bind input axes 1 to 20 to four joystick directions: left or right stick,
 * horizontal or vertical, each plain or inverted. Each frame, Update reads every axis, drives the
 * sliders and labels, and slides between the main page and the map page. It also turns each
 * labelled axis into one of the four public outputs, which move two controller transforms. An
 * axis_button_press_N method picks the axis in Axis_int, and the map_* and unassign methods then
 * relabel that index. The mapping lives in Mapped_to_, Mapped_to_inv and the four multipliers, and
 * saveSliders and loadSliders persist it through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Input_Mapping : MonoBehaviour {
	public GUISkin customSkin_lowres;
	public GUISkin customSkin_medres;
	public GUISkin customSkin_highres;
	public Transform Controller_L;
	public Transform Controller_R;
	public Transform page_main_T;
	public Transform page_map_T;
	/// <summary>
	/// Indexed by axis number; Update touches only indices 1 to 20, so element 0 is never used
	/// there.
	/// </summary>
	public Transform[] Axis_T = new Transform[21];
	public Transform[] Axis_Text = new Transform[21];
	public Transform map_Text;
	private GUISkin customSkin;
	/// <summary>
	/// Sign multipliers for the four directions: 1 for plain, -1 for inverted, or whatever
	/// loadSliders reads, which is 0 when no key is stored.
	/// </summary>
	private int cont_l_h_i_int = 1;
	private int cont_l_v_i_int = 1;
	private int cont_r_h_i_int = 1;
	private int cont_r_v_i_int = 1;
	private int sl_w;
	private int sl_h;
	private int sl_off_h;
	private int bt_w;
	private int bts_w;
	/// <summary>
	/// Latest raw value per axis; index 0 is never read from input and stays 0, so a direction
	/// stored at index 0 always outputs 0.
	/// </summary>
	private float[] Axis_ = new float[21];
	/// <summary>
	/// Axis chosen on the map page for the map_* and unassign methods; it is 0 until an axis button
	/// sets it.
	/// </summary>
	private int Axis_int;
	/// <summary>
	/// Direction label per axis index, or "Un-Assigned"; Update and saveSliders find a direction by
	/// comparing these exact strings.
	/// </summary>
	private string[] Mapped_to_ = new string[21];
	private int Mapped_int;
	/// <summary>
	/// Suffix shown after the label, either " / Inv." or empty; entries never set are null, which
	/// string concatenation treats as empty.
	/// </summary>
	private string[] Mapped_to_inv = new string[21];
	private Rect windowRect;
	private bool toggle_win;
	private bool map_page;
	public float Left_Horizontal_Joy;
	public float Left_Vertical_Joy;
	public float Right_Horizontal_Joy;
	public float Right_Vertical_Joy;
	/// <summary>
	/// Labels must be reset before loadSliders, which writes only the four stored indices and
	/// leaves the rest as set here. With no saved keys GetInt returns 0, so all four labels land on
	/// index 0 and the last one, "Right / Ver.", stays.
	/// </summary>
	public virtual void Start() {
		for (int i = 0; i < 21; i++) {
			Mapped_to_[i] = "Un-Assigned";
		}
		loadSliders();
		// Centred rectangle at 75% of the screen: the left margin is half of the leftover quarter,
		// so a screen 1920 wide gives x 240 and width 1440.
		windowRect = new Rect(((Screen.width - (Screen.width * 0.75f)) * 0.5f), ((Screen.height - (Screen.height * 0.75f)) * 0.5f), (Screen.width * 0.75f), (Screen.height * 0.75f));
	}

	public virtual void Update() {
		// Recomputed every frame so the sizes follow the current width; 1920 gives sl_w 300 and
		// bt_w 192.
		sl_w = (int)((Screen.width / 6.4f));
		sl_h = (int)((Screen.width / 30f));
		sl_off_h = (int)((Screen.width / 21f));
		bt_w = (int)((Screen.width / 10f));
		bts_w = (int)((Screen.width / 9f));
		customSkin = customSkin_lowres;
		// Each name must exist as an axis in the Input Manager settings.
		Axis_[1] = Input.GetAxis("Horizontal");
		Axis_[2] = Input.GetAxis("Vertical");
		Axis_[3] = Input.GetAxis("Third_Axis");
		Axis_[4] = Input.GetAxis("Fourth_Axis");
		Axis_[5] = Input.GetAxis("Fifth_Axis");
		Axis_[6] = Input.GetAxis("Sixth_Axis");
		Axis_[7] = Input.GetAxis("Seventh_Axis");
		Axis_[8] = Input.GetAxis("Eighth_Axis");
		Axis_[9] = Input.GetAxis("Ninth_Axis");
		Axis_[10] = Input.GetAxis("Tenth_Axis");
		Axis_[11] = Input.GetAxis("Eleventh_Axis");
		Axis_[12] = Input.GetAxis("Twelveth_Axis");
		Axis_[13] = Input.GetAxis("Thirteenth_Axis");
		Axis_[14] = Input.GetAxis("Fourteenth_Axis");
		Axis_[15] = Input.GetAxis("Fifteenth_Axis");
		Axis_[16] = Input.GetAxis("Sixteenth_Axis");
		Axis_[17] = Input.GetAxis("Seventeenth_Axis");
		Axis_[18] = Input.GetAxis("Eighteenth_Axis");
		Axis_[19] = Input.GetAxis("Nineteenth_Axis");
		Axis_[20] = Input.GetAxis("Twentyth_Axis");
		int i;
		// Starts at 1 to match the axis numbers, so Axis_T[0] and Axis_Text[0] are not touched.
		for (i = 1; i < 21; i++) {
			((Slider)(Axis_T[i].gameObject.GetComponent(typeof(Slider)))).value = Axis_[i];
			((Text)(Axis_Text[i].gameObject.GetComponent(typeof(Text)))).text = (Mapped_to_[i] + Mapped_to_inv[i]);
		}
		// With t = deltaTime*10, Mathf.Lerp moves each page a fraction of its remaining distance
		// per frame, about a sixth at 60 fps, which gives an ease-out. Mathf.Lerp clamps t to 1,
		// so a frame longer than 0.1 s snaps the page to its target. The hidden page rests 2500
		// units off to one side.
		if (map_page) {
			page_main_T.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2((Mathf.Lerp(page_main_T.gameObject.GetComponent<RectTransform>().anchoredPosition.x, -2500, (Time.deltaTime * 10))), page_main_T.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
			page_map_T.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2((Mathf.Lerp(page_map_T.gameObject.GetComponent<RectTransform>().anchoredPosition.x, 0, (Time.deltaTime * 10))), page_map_T.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
			((Text)(map_Text.gameObject.GetComponent(typeof(Text)))).text = (Mapped_to_[Axis_int] + Mapped_to_inv[Axis_int]);
		}
		else {
			page_main_T.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2((Mathf.Lerp(page_main_T.gameObject.GetComponent<RectTransform>().anchoredPosition.x, 0, (Time.deltaTime * 10))), page_main_T.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
			page_map_T.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2((Mathf.Lerp(page_map_T.gameObject.GetComponent<RectTransform>().anchoredPosition.x, 2500, (Time.deltaTime * 10))), page_map_T.gameObject.GetComponent<RectTransform>().anchoredPosition.y);
		}
		// Scans from 0, so a direction stored at index 0 is found and yields 0. A direction with
		// no labelled index keeps its previous output, because nothing resets it here. For
		// example, axis 4 at 0.8 labelled "Right / Ver." with multiplier -1 gives -0.8.
		for (int s = 0; s < 21; s++) {
			if (Mapped_to_[s] == "Left / Hor.") {
				Left_Horizontal_Joy = (Axis_[s] * cont_l_h_i_int);
			}
			if (Mapped_to_[s] == "Left / Ver.") {
				Left_Vertical_Joy = (Axis_[s] * cont_l_v_i_int);
			}
			if (Mapped_to_[s] == "Right / Hor.") {
				Right_Horizontal_Joy = (Axis_[s] * cont_r_h_i_int);
			}
			if (Mapped_to_[s] == "Right / Ver.") {
				Right_Vertical_Joy = (Axis_[s] * cont_r_v_i_int);
			}
		}
		// The horizontal output drives x with its sign flipped and the vertical output drives z,
		// both scaled by 0.25, so an output of 1 gives x -0.25. The second write of each pair
		// reads the x just written, so both values are kept.
		Controller_L.localPosition = new Vector3(((-Left_Horizontal_Joy) * 0.25f), Controller_L.localPosition.y, Controller_L.localPosition.z);
		Controller_L.localPosition = new Vector3(Controller_L.localPosition.x, Controller_L.localPosition.y, (Left_Vertical_Joy * 0.25f));
		Controller_R.localPosition = new Vector3(((-Right_Horizontal_Joy) * 0.25f), Controller_R.localPosition.y, Controller_R.localPosition.z);
		Controller_R.localPosition = new Vector3(Controller_R.localPosition.x, Controller_R.localPosition.y, (Right_Vertical_Joy * 0.25f));
	}

	/// <summary>
	/// A direction with no axis is saved at index 0, which has no input axis, and keeps its last
	/// saved inversion in PlayerPrefs.
	/// </summary>
	public virtual void saveSliders() {
		// Every index is scanned, so if a label sits on several indices the highest one is saved;
		// each inversion key is written together with its index.
		PlayerPrefs.SetInt("Left_Horizontal_Joy", 0);
		PlayerPrefs.SetInt("Left_Vertical_Joy", 0);
		PlayerPrefs.SetInt("Right_Horizontal_Joy", 0);
		PlayerPrefs.SetInt("Right_Vertical_Joy", 0);
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Left / Hor.") {
				PlayerPrefs.SetInt("Left_Horizontal_Joy", i);
				PlayerPrefs.SetInt("Left_Horizontal_Joy_Inv", cont_l_h_i_int);
			}
			if (Mapped_to_[i] == "Left / Ver.") {
				PlayerPrefs.SetInt("Left_Vertical_Joy", i);
				PlayerPrefs.SetInt("Left_Vertical_Joy_Inv", cont_l_v_i_int);
			}
			if (Mapped_to_[i] == "Right / Hor.") {
				PlayerPrefs.SetInt("Right_Horizontal_Joy", i);
				PlayerPrefs.SetInt("Right_Horizontal_Joy_Inv", cont_r_h_i_int);
			}
			if (Mapped_to_[i] == "Right / Ver.") {
				PlayerPrefs.SetInt("Right_Vertical_Joy", i);
				PlayerPrefs.SetInt("Right_Vertical_Joy_Inv", cont_r_v_i_int);
			}
		}
	}

	/// <summary>
	/// Restores labels and multipliers without clearing other indices, so old labels stay unless
	/// Start or defaultSliders reset them first. If two directions share a stored index, the later
	/// line takes both the label and the suffix. A multiplier shows as inverted only when it is
	/// negative; 0 shows as plain.
	/// </summary>
	public virtual void loadSliders() {
		Mapped_to_[PlayerPrefs.GetInt("Left_Horizontal_Joy")] = "Left / Hor.";
		Mapped_to_[PlayerPrefs.GetInt("Left_Vertical_Joy")] = "Left / Ver.";
		Mapped_to_[PlayerPrefs.GetInt("Right_Horizontal_Joy")] = "Right / Hor.";
		Mapped_to_[PlayerPrefs.GetInt("Right_Vertical_Joy")] = "Right / Ver.";
		cont_l_h_i_int = PlayerPrefs.GetInt("Left_Horizontal_Joy_Inv");
		cont_l_v_i_int = PlayerPrefs.GetInt("Left_Vertical_Joy_Inv");
		cont_r_h_i_int = PlayerPrefs.GetInt("Right_Horizontal_Joy_Inv");
		cont_r_v_i_int = PlayerPrefs.GetInt("Right_Vertical_Joy_Inv");
		if (cont_l_h_i_int < 0) {
			Mapped_to_inv[PlayerPrefs.GetInt("Left_Horizontal_Joy")] = " / Inv.";
		}
		else {
			Mapped_to_inv[PlayerPrefs.GetInt("Left_Horizontal_Joy")] = string.Empty;
		}
		if (cont_l_v_i_int < 0) {
			Mapped_to_inv[PlayerPrefs.GetInt("Left_Vertical_Joy")] = " / Inv.";
		}
		else {
			Mapped_to_inv[PlayerPrefs.GetInt("Left_Vertical_Joy")] = string.Empty;
		}
		if (cont_r_h_i_int < 0) {
			Mapped_to_inv[PlayerPrefs.GetInt("Right_Horizontal_Joy")] = " / Inv.";
		}
		else {
			Mapped_to_inv[PlayerPrefs.GetInt("Right_Horizontal_Joy")] = string.Empty;
		}
		if (cont_r_v_i_int < 0) {
			Mapped_to_inv[PlayerPrefs.GetInt("Right_Vertical_Joy")] = " / Inv.";
		}
		else {
			Mapped_to_inv[PlayerPrefs.GetInt("Right_Vertical_Joy")] = string.Empty;
		}
	}

	/// <summary>
	/// Writes the default layout straight to PlayerPrefs and then reloads it. Axes 1 to 4 go to
	/// left horizontal, left vertical, right horizontal and right vertical, and only right vertical
	/// is inverted. Indices 5 to 20 are cleared here because loadSliders writes only 1 to 4; index
	/// 0 is left as it was.
	/// </summary>
	public virtual void defaultSliders() {
		PlayerPrefs.SetInt("Left_Horizontal_Joy", 1);
		PlayerPrefs.SetInt("Left_Vertical_Joy", 2);
		PlayerPrefs.SetInt("Right_Horizontal_Joy", 3);
		PlayerPrefs.SetInt("Right_Vertical_Joy", 4);
		Mapped_to_[5] = "Un-Assigned";
		Mapped_to_[6] = "Un-Assigned";
		Mapped_to_[7] = "Un-Assigned";
		Mapped_to_[8] = "Un-Assigned";
		Mapped_to_[9] = "Un-Assigned";
		Mapped_to_[10] = "Un-Assigned";
		Mapped_to_[11] = "Un-Assigned";
		Mapped_to_[12] = "Un-Assigned";
		Mapped_to_[13] = "Un-Assigned";
		Mapped_to_[14] = "Un-Assigned";
		Mapped_to_[15] = "Un-Assigned";
		Mapped_to_[16] = "Un-Assigned";
		Mapped_to_[17] = "Un-Assigned";
		Mapped_to_[18] = "Un-Assigned";
		Mapped_to_[19] = "Un-Assigned";
		Mapped_to_[20] = "Un-Assigned";
		Mapped_to_inv[5] = string.Empty;
		Mapped_to_inv[6] = string.Empty;
		Mapped_to_inv[7] = string.Empty;
		Mapped_to_inv[8] = string.Empty;
		Mapped_to_inv[9] = string.Empty;
		Mapped_to_inv[10] = string.Empty;
		Mapped_to_inv[11] = string.Empty;
		Mapped_to_inv[12] = string.Empty;
		Mapped_to_inv[13] = string.Empty;
		Mapped_to_inv[14] = string.Empty;
		Mapped_to_inv[15] = string.Empty;
		Mapped_to_inv[16] = string.Empty;
		Mapped_to_inv[17] = string.Empty;
		Mapped_to_inv[18] = string.Empty;
		Mapped_to_inv[19] = string.Empty;
		Mapped_to_inv[20] = string.Empty;
		PlayerPrefs.SetInt("Left_Horizontal_Joy_Inv", 1);
		PlayerPrefs.SetInt("Left_Vertical_Joy_Inv", 1);
		PlayerPrefs.SetInt("Right_Horizontal_Joy_Inv", 1);
		PlayerPrefs.SetInt("Right_Vertical_Joy_Inv", -1);
		loadSliders();
	}

	/// <summary>
	/// Saves first so the mapping held in memory reaches PlayerPrefs before the scene at build
	/// index 1 replaces this one.
	/// </summary>
	public virtual void back_button() {
		saveSliders();
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Each axis_button_press_N stores N as the axis for the next map or unassign action and opens
	/// the map page; Update then shows that axis's label in map_Text.
	/// </summary>
	public virtual void axis_button_press_1() {
		Axis_int = 1;
		map_page = true;
	}

	public virtual void axis_button_press_2() {
		Axis_int = 2;
		map_page = true;
	}

	public virtual void axis_button_press_3() {
		Axis_int = 3;
		map_page = true;
	}

	public virtual void axis_button_press_4() {
		Axis_int = 4;
		map_page = true;
	}

	public virtual void axis_button_press_5() {
		Axis_int = 5;
		map_page = true;
	}

	public virtual void axis_button_press_6() {
		Axis_int = 6;
		map_page = true;
	}

	public virtual void axis_button_press_7() {
		Axis_int = 7;
		map_page = true;
	}

	public virtual void axis_button_press_8() {
		Axis_int = 8;
		map_page = true;
	}

	public virtual void axis_button_press_9() {
		Axis_int = 9;
		map_page = true;
	}

	public virtual void axis_button_press_10() {
		Axis_int = 10;
		map_page = true;
	}

	public virtual void axis_button_press_11() {
		Axis_int = 11;
		map_page = true;
	}

	public virtual void axis_button_press_12() {
		Axis_int = 12;
		map_page = true;
	}

	public virtual void axis_button_press_13() {
		Axis_int = 13;
		map_page = true;
	}

	public virtual void axis_button_press_14() {
		Axis_int = 14;
		map_page = true;
	}

	public virtual void axis_button_press_15() {
		Axis_int = 15;
		map_page = true;
	}

	public virtual void axis_button_press_16() {
		Axis_int = 16;
		map_page = true;
	}

	public virtual void axis_button_press_17() {
		Axis_int = 17;
		map_page = true;
	}

	public virtual void axis_button_press_18() {
		Axis_int = 18;
		map_page = true;
	}

	public virtual void axis_button_press_19() {
		Axis_int = 19;
		map_page = true;
	}

	public virtual void axis_button_press_20() {
		Axis_int = 20;
		map_page = true;
	}

	/// <summary>
	/// Only slides the page back; changes stay in memory until saveSliders runs.
	/// </summary>
	public virtual void back_button_map() {
		map_page = false;
	}

	/// <summary>
	/// The direction's multiplier and public output are left unchanged, and Update stops refreshing
	/// that output while no index carries its label.
	/// </summary>
	public virtual void unassign_button_map() {
		Mapped_to_[Axis_int] = "Un-Assigned";
		Mapped_to_inv[Axis_int] = string.Empty;
	}

	/// <summary>
	/// Clears this label from every other index first, so these methods bind a direction to at most
	/// one axis. The multiplier becomes 1 and the output is set at once; Update recomputes it on
	/// the next frame.
	/// </summary>
	public virtual void map_LH() {
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Left / Hor.") {
				Mapped_to_[i] = "Un-Assigned";
				Mapped_to_inv[i] = string.Empty;
			}
		}
		Mapped_to_[Axis_int] = "Left / Hor.";
		Mapped_to_inv[Axis_int] = string.Empty;
		cont_l_h_i_int = 1;
		Left_Horizontal_Joy = Axis_[Axis_int];
	}

	public virtual void map_LV() {
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Left / Ver.") {
				Mapped_to_[i] = "Un-Assigned";
				Mapped_to_inv[i] = string.Empty;
			}
		}
		Mapped_to_[Axis_int] = "Left / Ver.";
		Mapped_to_inv[Axis_int] = string.Empty;
		cont_l_v_i_int = 1;
		Left_Vertical_Joy = Axis_[Axis_int];
	}

	/// <summary>
	/// Same as map_LH but with multiplier -1 and the " / Inv." suffix, so an axis value of 0.5
	/// yields -0.5.
	/// </summary>
	public virtual void map_LHI() {
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Left / Hor.") {
				Mapped_to_[i] = "Un-Assigned";
				Mapped_to_inv[i] = string.Empty;
			}
		}
		Mapped_to_[Axis_int] = "Left / Hor.";
		Mapped_to_inv[Axis_int] = " / Inv.";
		cont_l_h_i_int = -1;
		Left_Horizontal_Joy = (-Axis_[Axis_int]);
	}

	public virtual void map_LVI() {
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Left / Ver.") {
				Mapped_to_[i] = "Un-Assigned";
				Mapped_to_inv[i] = string.Empty;
			}
		}
		Mapped_to_[Axis_int] = "Left / Ver.";
		Mapped_to_inv[Axis_int] = " / Inv.";
		cont_l_v_i_int = -1;
		Left_Vertical_Joy = (-Axis_[Axis_int]);
	}

	/// <summary>
	/// The map_R* methods repeat the left-stick pattern for the right stick's horizontal and
	/// vertical outputs.
	/// </summary>
	public virtual void map_RH() {
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Right / Hor.") {
				Mapped_to_[i] = "Un-Assigned";
				Mapped_to_inv[i] = string.Empty;
			}
		}
		Mapped_to_[Axis_int] = "Right / Hor.";
		Mapped_to_inv[Axis_int] = string.Empty;
		cont_r_h_i_int = 1;
		Right_Horizontal_Joy = Axis_[Axis_int];
	}

	public virtual void map_RV() {
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Right / Ver.") {
				Mapped_to_[i] = "Un-Assigned";
				Mapped_to_inv[i] = string.Empty;
			}
		}
		Mapped_to_[Axis_int] = "Right / Ver.";
		Mapped_to_inv[Axis_int] = string.Empty;
		cont_r_v_i_int = 1;
		Right_Vertical_Joy = Axis_[Axis_int];
	}

	public virtual void map_RHI() {
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Right / Hor.") {
				Mapped_to_[i] = "Un-Assigned";
				Mapped_to_inv[i] = string.Empty;
			}
		}
		Mapped_to_[Axis_int] = "Right / Hor.";
		Mapped_to_inv[Axis_int] = " / Inv.";
		cont_r_h_i_int = -1;
		Right_Horizontal_Joy = (-Axis_[Axis_int]);
	}

	public virtual void map_RVI() {
		for (int i = 0; i < 21; i++) {
			if (Mapped_to_[i] == "Right / Ver.") {
				Mapped_to_[i] = "Un-Assigned";
				Mapped_to_inv[i] = string.Empty;
			}
		}
		Mapped_to_[Axis_int] = "Right / Ver.";
		Mapped_to_inv[Axis_int] = " / Inv.";
		cont_r_v_i_int = -1;
		Right_Vertical_Joy = (-Axis_[Axis_int]);
	}

	public virtual void Main() {
	}

}
