/*
 * Builds a fixed scene of five objects and drives it frame by frame from text steps, one per line.
 * Load must come first: it resets the shared scene list, clock and held keys. Run then either
 * forwards a trigger between the player and the tree or fire, or plays frames. Each step ends by
 * reading the labels, renderers, animator and player velocity into one status line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The host's part: lays out the scene in code and plays frames from typed steps.
public static class Program
{
    /// <summary>
    /// Kept by Load so Run reaches these objects without searching the scene.
    /// </summary>
    static GameObject woodLabel, stockpileLabel, fire, tree, player;

    public static void Load()
    {
        GameObject.scene.Clear();
        Time.time = 0;
        Input.held.Clear();
        woodLabel = new GameObject("WoodCounter", typeof(Text), typeof(WoodCounter)) { tag = "WoodCounter" };
        woodLabel.GetComponent<Text>().text = "Wood: 0";
        stockpileLabel = new GameObject("StockPile", typeof(Text), typeof(StockpileScript));
        stockpileLabel.GetComponent<Text>().text = "StockPile: 0";
        fire = new GameObject("Fire", typeof(SpriteRenderer), typeof(Collider2D), typeof(Fire)) { tag = "Fire" };
        tree = new GameObject("Tree", typeof(SpriteRenderer), typeof(Collider2D), typeof(TreeScript));
        player = new GameObject("Player", typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Animator), typeof(Collider2D), typeof(PlayerScript));
        // With the layers Default and Ground this mask is 1 << 1 = 2, so the player counts as
        // touching the ground from the start.
        player.GetComponent<Rigidbody2D>().touchingLayers = LayerMask.GetMask("Ground");
        GameObject.scene.ForEach(o => o.SendMessage("Start"));
    }

    // one step: "<frames> [keys…]", "enter <name>" or "exit <name>"; returns what the screen shows
    public static string Run(string line)
    {
        // A blank line splits to nothing and becomes "0": no frames are played, and only the
        // screen is returned.
        var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).DefaultIfEmpty("0").ToArray();
        if (words[0] == "enter" || words[0] == "exit")
        {
            // Any name other than "Tree" picks the fire.
            var other = words[1] == "Tree" ? tree : fire;
            var message = words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D";
            player.SendMessage(message, other.GetComponent<Collider2D>());
            other.SendMessage(message, player.GetComponent<Collider2D>());
        }
        else
        {
            for (int i = 0; i < int.Parse(words[0]); i++)
            {
                // A key held on consecutive frames counts as pressed only on the first of them, so
                // "13 Mouse0" then "12 Mouse0" gives one press, not two.
                Input.before = Input.held;
                Input.held = new HashSet<KeyCode>(words.Skip(1).Select(Enum.Parse<KeyCode>));
                Time.time += 0.02f;
                // Every FixedUpdate in a frame runs before any Update.
                GameObject.scene.ForEach(o => o.SendMessage("FixedUpdate"));
                GameObject.scene.ForEach(o => o.SendMessage("Update"));
            }
        }
        var velocity = player.GetComponent<Rigidbody2D>().velocity;
        return $"{woodLabel.GetComponent<Text>().text} | {stockpileLabel.GetComponent<Text>().text}"
            + $" | fire {(fire.GetComponent<SpriteRenderer>().enabled ? "on" : "off")}"
            + $" | tree {(tree.GetComponent<SpriteRenderer>().enabled ? "on" : "off")}"
            + $" | chopping {player.GetComponent<Animator>().GetBool("Chopping")}"
            + $" | flipX {player.GetComponent<SpriteRenderer>().flipX} | velocity ({velocity.x:F2}, {velocity.y:F2})";
    }

    public static void Main()
    {
        Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Run(line));
        }
    }
}
