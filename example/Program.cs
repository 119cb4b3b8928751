/*
 * Builds by hand the objects the game's scenes would hold, then plays the game through Host. Main
 * creates the HUD, an ad object and a splash object, and steps frames until the loaded scene is
 * menu. It then builds the menu, calls its somethingNew, and prints the HUD's three texts after
 * each of three one-second runs. BuildHud and BuildMenu keep their root inactive while they add
 * components and fill fields, so any Awake waits until SetActive(true) wakes the finished tree.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The host's part: builds what the scenes would hold, starts the game and plays it.
public static class Program
{
    public static void Main()
    {
        statsManager hud = BuildHud();
        new GameObject("ads").AddComponent<adManager>();
        new GameObject("splash").AddComponent<startLevel>();
        while (Host.Scene != "menu") Host.Frame(0.02f);
        Console.WriteLine(Host.Scene);

        BuildMenu().somethingNew();

        for (int second = 1; second <= 3; second++)
        {
            // With the default 0.02-second frame this plays fifty frames, whose total reaches 1
            // within the 1e-4 tolerance.
            Host.Run(1f);
            Console.WriteLine(Host.Scene + ": money " + hud.moneyDisplay.text + ", food " + hud.foodDisplay.text + ", vodka " + hud.vodkaDisplay.text);
        }
    }

    // The menu's enterMain with the map's icon and name and the question panel.
    public static enterMain BuildMenu()
    {
        var menu = new GameObject("menu");
        menu.SetActive(false);
        var enter = menu.AddComponent<enterMain>();
        enter.map = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        enter.mapIcon = Child(menu, "mapIcon").AddComponent<Image>();
        enter.mapName = Child(menu, "mapName").AddComponent<Text>();
        enter.questionPanel = Child(menu, "questionPanel");
        menu.SetActive(true);
        return enter;
    }

    // The persistent HUD as the scenes hold it: children 0 game UI, 1 message panel, 2 mission-complete panel.
    public static statsManager BuildHud()
    {
        var hud = new GameObject("HUD");
        hud.SetActive(false);
        hud.AddComponent<AudioSource>();
        var stats = hud.AddComponent<statsManager>();
        GameObject ui = Child(hud, "gameUI");
        stats.moneyDisplay = Child(ui, "money").AddComponent<Text>();
        stats.foodDisplay = Child(ui, "food").AddComponent<Text>();
        stats.vodkaDisplay = Child(ui, "vodka").AddComponent<Text>();
        // The order of these Child calls fixes the child indices, because each SetParent appends
        // to the parent's list of children.
        Child(Child(Child(hud, "message"), "panel"), "text").AddComponent<Text>();
        GameObject mission = Child(Child(hud, "missionComplete"), "panel");
        Child(mission, "icon");
        Child(mission, "name").AddComponent<Text>();
        Child(mission, "objective").AddComponent<Text>();
        hud.SetActive(true);
        return stats;
    }

    public static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }
}
