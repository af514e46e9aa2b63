// Plays the engine's part: builds what the scenes would hold and passes a user's clicks on.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static player LoadScenes()
    {
        // The buttons are created before MainMenu is added because AddComponent runs MainMenu's
        // Awake and Start, if present, straight away.
        var menu = new GameObject("MainMenu");
        foreach (var name in new[] { "StartBtn", "MoreGames", "ContactUs" })
            new GameObject(name).AddComponent<Button>();
        menu.AddComponent<MainMenu>();

        var losspanel = new GameObject("losspanel");
        losspanel.SetActive(false);
        var playerObject = new GameObject("player");
        playerObject.AddComponent<reached>().losspanel = losspanel;
        // player's Start runs inside this call and reads MainMenu.instance, so the menu comes
        // first; its start action reads the spline fields only when invoked, so setting them
        // afterwards still works.
        var runner = playerObject.AddComponent<player>();
        runner.spline = Spline("spline");
        runner.cameraspline = Spline("cameraspline");
        return runner;
    }

    static Behaviour Spline(string name)
    {
        var spline = new GameObject(name).AddComponent<Behaviour>();
        spline.enabled = false;
        return spline;
    }

    public static void Run(string line)
    {
        // A button with that name wins over a method, and the method name must match its case
        // exactly.
        var button = MainMenu.instance.transform.Find(line)?.GetComponent<Button>();
        var method = typeof(MainMenu).GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (button != null) button.onClick.Invoke();
        else if (method != null) method.Invoke(MainMenu.instance, null);
        else Console.WriteLine("no button or method " + line);
    }

    static void Main()
    {
        LoadScenes();
        for (string line; (line = Console.ReadLine()) != null;) Run(line);
    }
}
