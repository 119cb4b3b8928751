using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a fresh run: no keys, no objects but the persistent HUD and the ad manager, as the start builds them.
public abstract class Game
{
    protected readonly statsManager Hud;

    protected Game()
    {
        Host.Reset();
        // statsManager's statics outlive a test, so they are cleared along with the host.
        statsManager.type = 0;
        statsManager.pincetPlusTimer = 0;
        Hud = Program.BuildHud();
        new GameObject("ads").AddComponent<adManager>();
        Host.Frame(0.02f);
    }

    // A scene object with one script: built inactive, fields set, then activated (Awake), as a scene loads.
    protected static T Make<T>(Action<T> fields = null) where T : MonoBehaviour, new()
    {
        var go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        T script = go.AddComponent<T>();
        fields?.Invoke(script);
        go.SetActive(true);
        return script;
    }

    protected static Text Text() { return new GameObject("text").AddComponent<Text>(); }

    protected static GameObject Hidden()
    {
        var go = new GameObject("hidden");
        go.SetActive(false);
        return go;
    }

    // The text of the alert that statsManager.DisplayMessage shows, or null.
    protected static string Alert
    {
        // The alert's text is the first child of its first child.
        get { return GameObject.FindGameObjectWithTag("alert")?.transform.GetChild(0).GetChild(0).GetComponent<Text>().text; }
    }

    /// <summary>
    /// Runs OnMouseDown on every script of the object, as a press on it would.
    /// </summary>
    protected static void Click(Component c) { c.gameObject.SendMessage("OnMouseDown"); }

    // The camera tagged "MainCamera", with the animator its shakers play.
    protected static void Cam()
    {
        new GameObject("cam") { tag = "MainCamera" }.AddComponent<Camera>().gameObject.AddComponent<Animator>();
    }

    // What the stand-ins said on the console (links opened, ads shown, sign-in UI asked for).
    protected static string Out(Action a)
    {
        TextWriter old = Console.Out, w = new StringWriter();
        Console.SetOut(w);
        // finally restores the console even when the action throws.
        try { a(); } finally { Console.SetOut(old); }
        return w.ToString();
    }

    // The menu's new game, as a player starts one.
    protected static void NewGame() { Program.BuildMenu().somethingNew(); }
}
