// The start's loop: takes the device's input as typed commands, runs the frames and prints the
// screen (see README).
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns typed command lines into engine input and frames, and prints the screen.
/// </summary>
public class Player
{
    /// <summary>
    /// Each tap uses a new finger id counting up from 100, so successive taps never share an id.
    /// </summary>
    int nextFinger = 100;

    /// <summary>A new run of the engine at a level, with the prefs of a file when one is given.</summary>
    public Player(int level, string prefs = null)
    {
        // Clears the engine before the prefs load and the first level. The prefs file is read only
        // if it exists, so a new path starts empty.
        Engine.Reset();
        if (prefs != null && System.IO.File.Exists(prefs)) PlayerPrefs.Load(prefs);
        // The builder hook is in place before the first level is loaded.
        Engine.build = Levels.Build;
        Engine.LoadLevel(level.ToString());
    }

    /// <summary>
    /// Parses with the invariant culture, so "1.5" works in any locale and "1,5" throws a
    /// FormatException.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    static GameObject Find(string name)
    {
        // Returns the first object with this name. A missing name throws an ArgumentException,
        // which Main reports.
        GameObject o = Engine.objects.Find(g => g.name == name);
        if (o == null) throw new ArgumentException("no object " + name);
        return o;
    }

    /// <summary>Runs one command line.</summary>
    public void Run(string line)
    {
        int hash = line.IndexOf('#');
        // Text after '#' is dropped, and a null separator splits on any whitespace. Empty and
        // comment-only lines do nothing.
        string[] word = (hash >= 0 ? line.Substring(0, hash) : line).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0) return;
        switch (word[0])
        {
            case "frames":
                // "frames 0" or a negative count runs no frames.
                for (int i = int.Parse(word[1]); i > 0; i--) Engine.Frame();
                break;
            case "axis": Input.SetAxis(word[1], Number(word[2])); break;
            case "button": Input.PressButton(word[1]); break;
            // The key name must match a KeyCode member exactly, or Enum.Parse throws.
            case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), word[1])); break;
            case "touch": Input.TouchDown(int.Parse(word[1]), new Vector2(Number(word[2]), Number(word[3]))); break;
            case "release": Input.TouchUp(int.Parse(word[1])); break;
            case "tap":
                GUITexture texture = Find(word[1]).GetComponent<GUITexture>();
                Rect inset = texture.pixelInset;
                Vector3 origin = texture.transform.position;
                // Touches the centre of the texture's inset, shifted by its transform scaled to
                // the screen. Return_Home gives (1174, 405).
                Input.TouchDown(nextFinger, new Vector2(inset.x + inset.width / 2 + origin.x * Screen.width, inset.y + inset.height / 2 + origin.y * Screen.height));
                Input.TouchUp(nextFinger++);
                break;
            case "tilt": Input.acceleration = new Vector3(Number(word[1]), Number(word[2]), Number(word[3])); break;
            // The three numbers are Euler angles in degrees.
            case "gyro": Input.gyro.attitude = Quaternion.Euler(Number(word[1]), Number(word[2]), Number(word[3])); break;
            case "ui": Ui(Find(word[1]), word[2], word.Length > 3 ? word[3] : null); break;
            case "show": Console.Write(word.Length > 1 ? Pose(Find(word[1])) + "\n" : Show()); break;
            default: throw new ArgumentException("unknown command " + word[0]);
        }
    }

    /// <summary>What a UI control's event does: calls the method on the object's scripts.</summary>
    static void Ui(GameObject target, string method, string argument)
    {
        bool called = false;
        // Calls the method on every script of the object that has it, not only the first.
        foreach (Component script in target.GetComponents(typeof(MonoBehaviour)))
        {
            MethodInfo m = script.GetType().GetMethod(method);
            if (m == null) continue;
            object[] arguments = null;
            if (m.GetParameters().Length == 1)
            {
                Type type = m.GetParameters()[0].ParameterType;
                // A bool parameter is parsed as text. Any other type is parsed as a float and
                // converted, so "2.5" to an int gives 2. A missing argument throws, and Main
                // reports it.
                arguments = new object[] { type == typeof(bool) ? (object)bool.Parse(argument) : Convert.ChangeType(Number(argument), type) };
            }
            m.Invoke(script, arguments);
            called = true;
        }
        // Throws only when no script on the object has the method.
        if (!called) throw new ArgumentException(target.name + " has no " + method);
    }

    /// <summary>One object's line: its position and angles in the world.</summary>
    public static string Pose(GameObject o)
    {
        return string.Format("{0} position {1} angles {2}", o.name, o.transform.position, o.transform.eulerAngles);
    }

    /// <summary>The screen: level and time, the bodies, the texts, the sliders, the textures'
    /// alpha and the cameras that draw, with their poses and near planes.</summary>
    public static string Show()
    {
        var s = new StringBuilder();
        s.AppendFormat(CultureInfo.InvariantCulture, "level {0} time {1:F2}\n", Application.loadedLevel, Time.time);
        foreach (GameObject o in Engine.objects)
        {
            // Skips objects that are inactive or sit under an inactive parent, such as Ad_Display
            // and Upgrade_Notice until they are shown.
            if (!o.activeInHierarchy) continue;
            Rigidbody body = o.GetComponent<Rigidbody>();
            if (body != null)
                s.AppendFormat(CultureInfo.InvariantCulture, "{0} speed {1:F2}\n", Pose(o), body.velocity.magnitude);
            GUIText guiText = o.GetComponent<GUIText>();
            Text uiText = o.GetComponent<Text>();
            if (guiText != null || uiText != null)
                s.AppendFormat("{0}: {1}\n", o.name, (guiText != null ? guiText.text : uiText.text).Replace("\n", " | "));
            Slider slider = o.GetComponent<Slider>();
            if (slider != null)
                s.AppendFormat(CultureInfo.InvariantCulture, "{0} value {1:0.####}\n", o.name, slider.value);
            GUITexture texture = o.GetComponent<GUITexture>();
            if (texture != null)
                s.AppendFormat(CultureInfo.InvariantCulture, "{0} alpha {1:F2}{2}\n", o.name, texture.color.a,
                    texture.texture is Texture2D ? " texture " + ((Texture2D)texture.texture).bytes.Length + " bytes" : "");
            Camera camera = o.GetComponent<Camera>();
            // A disabled camera is left out.
            if (camera != null && camera.enabled)
                s.AppendFormat(CultureInfo.InvariantCulture, "camera {0} near {1:0.###}\n", Pose(o), camera.nearClipPlane);
        }
        return s.ToString();
    }
}
