using System;
using UnityEngine;

[Serializable]
public class Slider_position : MonoBehaviour
{
    public int line;

    public Slider_position()
    {
    }

    public virtual void Start()
    {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.x = (Screen.width / 2) - GetComponent<GUITexture>().pixelInset.width / 2;
        inset.y = Screen.height / 8 * line - GetComponent<GUITexture>().pixelInset.height / 2;
        GetComponent<GUITexture>().pixelInset = inset;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
