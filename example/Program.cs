using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The example program: it loads the title and runs frames from commands typed on standard input,
/// one a line, until the input ends. After each command that ran frames it prints what GUI drew.
/// </summary>
public static class Program {
	public static void Main() {
		Scenes.Register();
		Engine.LoadLevel(0);
		Engine.Step();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) { continue; }
			string argument = words.Length > 1 ? words[1] : "";
			try {
				switch (words[0]) {
				case "run": Engine.Run(Number(argument)); Print(); break;
				case "key": Engine.Press(argument); Engine.Step(); Engine.Release(argument); Print(); break;
				case "hold": Engine.Press(argument); break;
				case "release": Engine.Release(argument); break;
				case "mouse": string[] xy = argument.Split(' '); Engine.MoveMouse(Number(xy[0]), Number(xy[1])); break;
				case "click": Engine.Click(argument); Engine.Step(); Print(); break;
				case "show": Show(); break;
				default: Console.WriteLine("commands: run S, key K, hold K, release K, mouse X Y, click LABEL, show"); break;
				}
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine("cannot read: " + line);
			}
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static void Print() {
		foreach (string drawn in Engine.drawn) { Console.WriteLine("  " + drawn); }
	}

	static void Show() {
		foreach (GameObject o in Engine.Live) {
			Health health = o.GetComponent<Health>();
			Console.WriteLine(o.name + " tag=" + o.tag + " layer=" + o.layer + " at " + o.transform.position + (health != null ? " health=" + health.health : ""));
		}
	}
}
