// The start: does Unity's part, building the scenes that the scripts load and running frames from typed input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
    static void Main()
    {
        Start();
        string line;
        // Ends when Application.Quit clears Player.running or when ReadLine returns null at the
        // end of input.
        while (Player.running && (line = Console.ReadLine()) != null)
        {
            Step(line);
            Console.WriteLine("scene " + Player.sceneName);
            foreach (var g in Player.scene)
                Console.WriteLine($"  {g.name} at {g.transform.localPosition} turned {g.transform.eulerAngles} {g.GetComponent<Renderer>()?.material?.name} {g.GetComponent<Text>()?.text}");
        }
    }

    public static void Start()
    {
        Player.build = Build;
        Player.running = true;
        // LoadScene only queues the name; Frame then clears the scene, builds the menu and runs
        // its Start and Update.
        SceneManager.LoadScene("mainscene");
        Player.Frame();
    }

    // One typed line is one frame's input; two more frames let a new round deal and take its materials.
    public static void Step(string line)
    {
        var words = line.ToLower().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A word presses every object of that name regardless of case. Objects without a Button
        // give null, and ToList snapshots the list so a listener that changes Player.scene cannot
        // break the enumeration.
        foreach (var b in Player.scene.Where(g => words.Contains(g.name.ToLower())).Select(g => g.GetComponent<Button>()).ToList())
            b?.onClick.Invoke();
        // A scene queued by a click is built at the start of this frame, so its scripts see the
        // typed words as keys.
        Player.Frame(words);
        Player.Frame();
        Player.Frame();
    }

    static GameObject Add(string name)
    {
        var g = new GameObject(name);
        Player.scene.Add(g);
        return g;
    }

    static void Build(string name)
    {
        if (name == "mainscene")
        {
            var menu = Add("menu").AddComponent<buttons_script>();
            menu.quitbutton = Add("Quit").AddComponent<Button>();
            menu.part1button = Add("Part1").AddComponent<Button>();
            menu.part2button = Add("Part2").AddComponent<Button>();
            return;
        }
        // Any name but mainscene builds a game scene, and every die's list gets the same five
        // materials.
        var materials = Enumerable.Range(1, 5).Select(i => new Material { name = "material" + i }).ToList();
        var game = Add("game").AddComponent<main_game>();
        game.isturning = name == "part2";
        for (int i = 1; i <= 6; i++)
        {
            // The dice use new GameObject, not Add, so these templates stay out of Player.scene
            // and Frame never runs their scripts.
            var die = new GameObject("die" + i).AddComponent<add_material>();
            die.rend = die.gameObject.AddComponent<Renderer>();
            die.all_material.AddRange(materials);
            game.dice_objects.Add(die.gameObject);
        }
        var label = Add("label").AddComponent<correctwrong>();
        label.text = label.gameObject.AddComponent<Text>();
        game.text = label;
    }
}
