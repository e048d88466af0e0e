// Runs the player's levels as its commands would, for the tests.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Sim
{
    /// <summary>A new run at a level, with prefs given as key=value (int, float or text).</summary>
    public static Player Start(int level, params string[] prefs)
    {
        var player = new Player(level);
        foreach (string pref in prefs)
        {
            string[] kv = pref.Split('=');
            int i; float f;
            if (int.TryParse(kv[1], out i)) PlayerPrefs.SetInt(kv[0], i);
            else if (float.TryParse(kv[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f)) PlayerPrefs.SetFloat(kv[0], f);
            else PlayerPrefs.SetString(kv[0], kv[1]);
        }
        return player;
    }

    /// <summary>Runs command lines, separated by ';', and returns the screen.</summary>
    public static string Do(this Player player, string commands)
    {
        foreach (string line in commands.Split(';')) player.Run(line);
        return Player.Show();
    }

    /// <summary>The command that holds a stick pad's finger at x, y (each -1..1); finger 1 is the
    /// left pad, finger 2 the right.</summary>
    public static string Stick(int finger, float x, float y)
    {
        float centre = finger == 1 ? 160 : 1120;
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1} {2}", finger, centre + 120 * x, 160 + 120 * y);
    }

    public static Quad_Dynamics_independent_propeller Quad { get { return Get<Quad_Dynamics_independent_propeller>("Quadcopter"); } }

    /// <summary>Puts the quad at rest at a place, as when it hovers there.</summary>
    public static void Place(Vector3 position)
    {
        Quad.transform.position = position;
        Quad.rigidbody.velocity = Vector3.zero;
    }

    /// <summary>Runs the action with the player's HTTP pointed at a new ad host stand-in.</summary>
    public static void WithAdHost(Action run)
    {
        var host = new AdHost(0);
        Task.Run(() => host.Serve());
        IWebProxy proxy = HttpClient.DefaultProxy;
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + host.port);
        try { run(); }
        finally
        {
            HttpClient.DefaultProxy = proxy;
            host.Stop();
        }
    }

    public static T Get<T>(string name) where T : Component
    {
        return Engine.objects.Find(o => o.name == name).GetComponent<T>();
    }
}
