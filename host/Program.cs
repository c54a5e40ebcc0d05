/*
 * Registers the scenes, loads the one named by the command-line words (else the first in build
 * order), and runs one frame before reading commands. Each input line is split into words and Run
 * acts on the first word; most actions then run a frame so scripts react before the reply prints.
 * After each reply the log lines added since the last print are written out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>The start: builds the named scene (else the first in build order) and plays it from commands on standard input.</summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		PlayerPrefs.file = "playerprefs.txt";
		int shown = 0;
		// Prints only the lines added since the previous call, counted by shown. Example: three
		// equal new lines print once, followed by (x3), in the order each line first appeared.
		void Flush()
		{
			// the scripts log every frame: each line prints once, with its count
			foreach (var g in Engine.Log.Skip(shown).GroupBy(l => l))
				Console.WriteLine(g.Count() > 1 ? $"{g.Key}  (x{g.Count()})" : g.Key);
			shown = Engine.Log.Count;
		}
		string first = args.Length > 0 ? string.Join(" ", args) : Engine.Scenes[0].name;
		if (!Scenes.Load(first)) { Console.WriteLine($"no scene named {first}; the build has: {string.Join(", ", Engine.Scenes.Select(s => s.name))}"); return; }
		Engine.Frame();
		Console.WriteLine($"loaded {first}");
		Flush();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Quoted text stays one word with its quotes stripped. Example: load "mainmenu 1"
			// gives the words load and mainmenu 1.
			var w = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
			if (w.Length == 0) continue;
			if (w[0] == "quit") break;
			// Any exception, such as a name that finds no object or a word that is not a number,
			// prints after "cannot:" and the loop keeps reading.
			try { Console.WriteLine(Run(w, line)); }
			catch (Exception e) { Console.WriteLine("cannot: " + e.Message); }
			Flush();
		}
	}

	static string Run(string[] w, string line)
	{
		string scene() => Engine.Scenes[Engine.sceneIndex].name;
		switch (w[0])
		{
			case "frames": Engine.Frames(int.Parse(w[1])); return $"ran {w[1]} frames";
			// Two words that both parse as numbers click a screen point; one word, or words that
			// fail to parse, fall through to the click by name.
			case "click" when w.Length == 3 && float.TryParse(w[1], out var x) && float.TryParse(w[2], out var y):
				Player.Click(new Vector3(x, y, 0)); return $"clicked at {x} {y}; scene {scene()}";
			case "click": Player.Click(w[1]); return $"clicked {w[1]}; scene {scene()}";
			case "drag":
				Player.Drag(new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0), new Vector3(float.Parse(w[3]), float.Parse(w[4]), 0));
				return $"dragged from {w[1]} {w[2]} to {w[3]} {w[4]}; scene {scene()}";
			case "touch": Player.Touch(w[1]); return $"touched {w[1]}; scene {scene()}";
			case "key": Player.Key(w[1]); return $"pressed {w[1]}; scene {scene()}";
			case "send": Player.Send(w[1], w[2], w.Length > 3 ? w[3] : null); Engine.Frame(); return $"sent {w[2]} to {w[1]}; scene {scene()}";
			case "enter": case "stay": case "exit": case "collide":
				Player.Contact(w[0], w[1], w[2]); Engine.Frame(); return $"{w[0]} {w[1]} {w[2]}";
			case "state":
				Player.State(w[1], int.Parse(w[2]), w[3], w.Length > 4 ? float.Parse(w[4]) : 0.5f); Engine.Frame();
				return $"{w[1]} layer {w[2]} in state {w[3]}";
			case "hit": Player.Hit(w[1], float.Parse(w[2])); Engine.Frame(); return $"hit {w[1]} for {w[2]}; scene {scene()}";
			case "move":
				Player.Move(w[1], new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]))); Engine.Frame();
				return $"moved {w[1]} to {w[2]} {w[3]} {w[4]}";
			// Takes the raw line after the command word instead of w[1], so an unquoted name with
			// a space still loads.
			case "load": return Scenes.Load(line.Substring(5).Trim().Trim('"')) ? $"loaded {scene()}" : "no such scene in the build";
			case "prefs": return string.Join("\n", PlayerPrefs.Lines);
			case "show": return string.Join("\n", Player.Show());
			default: return "commands: frames N, click NAME|X Y, drag X Y X2 Y2, touch NAME, key KEY, send NAME METHOD [ARG], enter|stay|exit|collide A B, state NAME LAYER TAG [TIME], hit NAME DAMAGE, move NAME X Y Z, load SCENE, prefs, show, quit";
		}
	}
}
