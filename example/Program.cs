// The start: builds the game's scenes, starts at PreIntro (or the scene named on the command line)
// and plays it from a player's typed input, one command a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Host
{
    public const string Help = "commands: tap NAME | press NAME | off | release | hold N | wait N | show [NAME] | prefs | quit";

    public Host(string scene = "PreIntro")
    {
        Scenes.Register();
        Engine.Start(scene);
    }

    /// <summary>Runs one command and returns what it prints: the frame and level, then the host calls.</summary>
    public List<string> Run(string line)
    {
        var output = new List<string>();
        string[] words = line.Trim().Split(' ', 2);
        string command = words[0], argument = words.Length > 1 ? words[1].Trim() : "";
        switch (command)
        {
            case "tap":
            case "press":
                var target = GameObject.Find(argument);
                if (target == null) return new List<string> { "no object named " + argument };
                Engine.PointAt(target);
                Engine.Press();
                Engine.Step();
                if (command == "tap")
                {
                    Engine.Release();
                    Engine.Step(2);
                }
                break;
            case "off":
                Engine.PointAt(null);
                Engine.Step();
                break;
            case "release":
                Engine.Release();
                Engine.Step();
                break;
            case "hold":
                Engine.PointAt(null);
                Engine.Press();
                Engine.Step(Frames(argument));
                Engine.Release();
                Engine.Step();
                break;
            case "wait":
                Engine.Step(Frames(argument));
                break;
            case "show":
                foreach (var go in Engine.Objects)
                    if (argument == "" || go.name == argument) output.Add(Show(go));
                output.AddRange(GUI.labels);
                return output;
            case "prefs":
                foreach (var entry in PlayerPrefs.All().OrderBy(e => e.Key))
                    output.Add($"{entry.Key} = {Convert.ToString(entry.Value, CultureInfo.InvariantCulture)}");
                return output;
            case "quit":
                PlayerPrefs.Save();
                return new List<string> { "PlayerPrefs saved" };
            default:
                return new List<string> { Help };
        }
        output.Add($"frame {Time.frameCount}, level {Engine.level}");
        output.AddRange(Engine.TakeLog());
        return output;
    }

    static int Frames(string argument) => int.TryParse(argument, out int n) && n > 0 ? n : 1;

    /// <summary>What a player would see of an object.</summary>
    static string Show(GameObject go)
    {
        var t = go.transform;
        string line = $"{go.name}: at {t.position} scale {t.localScale} tilt {t.eulerAngles.z:0.##}";
        var renderer = go.GetComponent<Renderer>();
        if (renderer is SpriteRenderer sprite && sprite.sprite != null) line += $", sprite {sprite.sprite.name}";
        if (renderer != null) line += $", colour {renderer.material.color}{(renderer.enabled ? "" : " (hidden)")}";
        var text = go.GetComponent<GUIText>();
        if (text != null)
            line += $", text \"{text.text.Replace("\n", " / ")}\" alpha {text.color.a:0.##}/{text.material.color.a:0.##} size {text.fontSize}";
        var particles = go.GetComponent<ParticleSystem>();
        if (particles != null)
            line += $", particles rate {particles.emissionRate:0.##} colour {particles.startColor} speed {particles.playbackSpeed:0.##}";
        var audio = go.GetComponent<AudioSource>();
        if (audio != null)
            line += $", sound {audio.clip?.name ?? "(none)"}{(audio.isPlaying ? " playing" : "")} volume {audio.volume:0.##}{(audio.mute ? " muted" : "")}";
        return line;
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        var host = new Host(args.Length > 0 ? args[0] : "PreIntro");
        Console.WriteLine(Host.Help);
        Console.WriteLine($"frame {Time.frameCount}, level {Engine.level}");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            foreach (var output in host.Run(line)) Console.WriteLine(output);
            if (line.Trim() == "quit") return;
        }
        host.Run("quit");
    }
}
