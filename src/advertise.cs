/*
 * Decides once whether to show an advertisement, then downloads an image and a text file and
 * stores numbers from that text in PlayerPrefs for later runs. Start draws random_int from a range
 * bounded by a saved preference. LateUpdate starts the download coroutine only if that draw was 1.
 * Otherwise, non-pro users without the pro flag get a one-in-three chance of the local display.
 * The numbers read from the downloaded text update the ad version and the ranges that Start reads
 * on the next run.
 */
using System.Collections;
using UnityScript.Lang;
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// Advertise.
/// </summary>
[Serializable]
public class advertise : MonoBehaviour
{
    public string url;
    public string url_text;
    public string url_version;
    public Transform adv_display;
    public Texture texture_image;
    public string[] text_string;
    public bool once;
    public bool display_default;

    public Transform Quadcopter_defaults;
    private int random_int;
    private int start_time;
    private bool timeout;

    public virtual void Start()
    {


        url = "http://www.adhost.example/QCFX/Advertise.png";
        url_text = "http://www.adhost.example/QCFX/url.txt";
        start_time = (int)Time.time;
        if (((Setting_up_defaults)Quadcopter_defaults.GetComponent(typeof(Setting_up_defaults))).ispro)
        {
            // The integer Range excludes its upper bound, so a saved value of 5 yields 1 to 4 and
            // a one-in-four chance of the download.
            random_int = Random.Range(1, PlayerPrefs.GetInt("Random_times_adv_ispro"));
        }
        else
        {
            random_int = Random.Range(1, PlayerPrefs.GetInt("Random_times_adv"));
        }

    }

    public virtual void LateUpdate()
    {
        // The once flag guards both branches, so the ad decision is made a single time.
        if (!once && (random_int == 1))
        {
            StartCoroutine("load_texture");
            once = true;
        }
        else if (!((Setting_up_defaults)Quadcopter_defaults.GetComponent(typeof(Setting_up_defaults))).ispro &&
                 (random_int != 1) && !once && PlayerPrefs.GetInt("Pro_Text_Show") != 1)
        {
            var random_otherscrn = Random.Range(1, 4);
            if (random_otherscrn == 1)
            {
                display_default = true;
                adv_display.gameObject.SetActive(true);
            }
            once = true;
        }
    }

    public virtual IEnumerator load_texture()
    {
        var www = new WWW(url);
        var www_text = new WWW(url_text);
        var www_version = new WWW(url_version);
        if (!timeout)
        {
            yield return www;
        }
        if (!timeout)
        {
            yield return www_text;
        }
        if (!timeout)
        {
            yield return www_version;
        }

        // Because start_time is truncated to whole seconds, downloads that finish more than about
        // 2 s after Start are discarded.
        if (Time.time > start_time + 2)
        {
            timeout = true;
            Debug.Log("Time Out");
            yield break;
        }



        if (www.isDone && (www.error == null) && www_text.isDone && (www_text.error == null) && !timeout)
        {
            // Only the showing waits on the flag that a dismissed network ad sets.
            if (PlayerPrefs.GetInt("Pro_Text_Show_net") != 1)
            {
                adv_display.gameObject.SetActive(true);
                texture_image = www.texture;
                adv_display.guiTexture.texture = texture_image;
            }

            // An empty separator array splits on whitespace. At least five tokens are required
            // because indices 1, 2 and 4 are read.
            text_string = www_text.text.Split(new char[]{});
            if (text_string.Length <= 4)
            {
                yield break;
            }
            // A higher remote version clears the dismissed flag, so the new ad shows again.
            if (UnityBuiltins.parseInt(text_string[1]) > PlayerPrefs.GetInt("Adv_Show_Version"))
            {
                PlayerPrefs.SetInt("Pro_Text_Show_net", 0);
                PlayerPrefs.SetInt("Adv_Show_Version", UnityBuiltins.parseInt(text_string[1]));
            }
            PlayerPrefs.SetInt("Random_times_adv", UnityBuiltins.parseInt(text_string[2]));
            PlayerPrefs.SetInt("Random_times_adv_ispro", UnityBuiltins.parseInt(text_string[4]));
        }
    }
}
