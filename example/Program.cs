// The start: plays the engine's part for the game. It registers the scenes in build order, opens
// the main menu, and takes the player's input as typed commands, one a line, until the input
// ends or the game quits. Each command but wait and show is followed by one frame.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.Load(0);
		// Engine.quit is tested before each read, so a command that quits the game ends the loop
		// without waiting for another line.
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) {
			try {
				Do(line);
			} catch (Exception e) {
				// A malformed command, such as wait with no number or move with too few
				// coordinates, throws; the message is printed and the loop goes on to the next
				// line.
				Console.WriteLine("cannot " + line + ": " + e.Message);
			}
		}
	}

	public static void Do(string line)
	{
		// At most three parts, so the last keeps its spaces: "move Tiger 5 0 -25" gives move,
		// Tiger and "5 0 -25".
		var word = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		if (word[0] == "wait") {
			// Engine.Run rounds the seconds to frames of 0.02 s and runs at least one: wait 0.1
			// runs 5 frames, wait 0 runs 1.
			Engine.Run(float.Parse(word[1], CultureInfo.InvariantCulture));
			return;
		}
		if (word[0] == "show") {
			Show();
			return;
		}
		// Only objects active in the hierarchy are found, and the first of several with that name
		// wins.
		var target = Engine.Find(word[1]);
		if (target == null) {
			Console.WriteLine("no active object " + word[1]);
			return;
		}
		var rest = word.ElementAtOrDefault(2) ?? "";
		switch (word[0]) {
		case "click":
			// Send counts the object's scripts that have a method of that name, public or private;
			// zero means none has it.
			if (Engine.Send(target, rest) == 0)
				Console.WriteLine(word[1] + " has no " + rest);
			break;
		case "down":
			foreach (var handler in target.GetComponents<IPointerDownHandler>())
				handler.OnPointerDown(new PointerEventData());
			break;
		case "up":
			foreach (var handler in target.GetComponents<IPointerUpHandler>())
				handler.OnPointerUp(new PointerEventData());
			break;
		case "type":
			target.GetComponent<InputField>().text = rest;
			break;
		case "move":
			var xyz = rest.Split(' ').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
			target.transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
			break;
		case "enter":
		case "leave":
			// The third word names the object whose Collider is passed; if no active object has
			// that name, the exception that follows is printed by Main.
			var collider = Engine.Find(rest).GetComponent<Collider>();
			Engine.Send(target, word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", collider);
			break;
		case "kill":
			target.GetComponent<StatusC>().health = 0;
			break;
		default:
			Console.WriteLine("unknown command " + word[0]);
			// Returns before the frame, so an unknown command advances no time.
			return;
		}
		Engine.Frame();
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel + " " + Engine.sceneName);
		// One line per active object: name, tag unless Untagged, world position, then what
		// Describe gives for each component.
		foreach (var g in Engine.Active())
			Console.WriteLine("  " + g.name + (g.tag == "Untagged" ? " " : " [" + g.tag + "] ") + g.transform.position + string.Concat(g.GetComponents<Component>().Select(Describe)));
		if (File.Exists(PlayerPrefs.file))
			Console.WriteLine("PlayerPrefs: " + string.Join(", ", File.ReadAllLines(PlayerPrefs.file).Select(l => l.Replace('\t', '='))));
	}

	/// <summary>
	/// Arms are tried in order, so a disabled Behaviour shows only as off whatever its type, and a
	/// Transform shows only when turned about Y.
	/// </summary>
	static string Describe(Component c) => c switch {
		Behaviour b when !b.enabled => " " + b.GetType().Name + " off",
		Text t => " text \"" + t.text + "\"",
		InputField f => " input \"" + f.text + "\"",
		Image i => " fill " + i.fillAmount.ToString(CultureInfo.InvariantCulture) + (i.sprite ? " sprite " + i.sprite.name : ""),
		Animation a when a.playing != null => " plays " + a.playing,
		AudioSource s when s.isPlaying => " sound" + (s.clip ? " " + s.clip.name : ""),
		StatusC s => FormattableString.Invariant($" health {s.health} mana {s.mana}"),
		PatrollingAiC { Run: true } or ownPatrollingAi { Run: true } => " Run",
		Transform t when t.localRotation.eulerAngles.y != 0 => FormattableString.Invariant($" turned {t.localRotation.eulerAngles.y:0.#}"),
		_ => ""
	};
}
