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
        float x2 = (Screen.width / 2) - GetComponent<GUITexture>().pixelInset.width / 2;
        {
        	var temp55 = GetComponent<GUITexture>().pixelInset;
        	temp55.x = x2;
        	GetComponent<GUITexture>().pixelInset = temp55;
        }
        float x = Screen.height / 8 * line - GetComponent<GUITexture>().pixelInset.height / 2;
        {
        	var temp56 = GetComponent<GUITexture>().pixelInset;
        	temp56.y = x;
        	GetComponent<GUITexture>().pixelInset = temp56;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
