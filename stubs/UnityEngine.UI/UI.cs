// Stand-in for the engine's UI controls (UnityEngine.UI): they keep their values; the host calls
// the scripts' handlers as a control's event would.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
        public bool interactable = true;
    }
}
