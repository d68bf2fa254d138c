// The engine's part of the game: opens the first scene of the build list (or the one named on the
// command line) and plays the commands read from standard input, a line each, with simulated frames
// between them, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	/// <summary>
	/// Which handler each button reaches: the scenes (a prefix of their names, empty for all), the
	/// button, and the handler that the scene's ScriptObject is sent, with its number if it takes one.
	/// # stands for the number that ends the button's name; a pressed button's release handler
	/// follows a |.
	/// </summary>
	static readonly string[][] bindings = {
		new[] { "Main_Menu", "Play", "play_but_fun" },
		new[] { "Main_Menu", "Rate", "rate_us_but_fun" },
		new[] { "Main_Menu", "More", "more_games_but_fun" },
		new[] { "Main_Menu", "Yes", "YesButton" },
		new[] { "Main_Menu", "No", "NoButton" },
		new[] { "Main_Menu", "RateUs", "rateButton" },
		new[] { "Main_Menu", "MoreFun", "moreFunButton" },
		new[] { "Level_Selection", "Level#", "level_btns #" },
		new[] { "Spa", "bowl", "mask_btn_fun" },
		new[] { "Spa", "cucumber", "remove_cocumber" },
		new[] { "Spa", "cucumber (1)", "remove_cocumber" },
		new[] { "MakeUp", "blush", "blush_selection" },
		new[] { "MakeUp", "eyeshade", "eyeshade_selection" },
		new[] { "MakeUp", "lipsticks", "lipstick_selection" },
		new[] { "MakeUp", "blush_#", "Blushon_btn_fun #" },
		new[] { "MakeUp", "eyeshade_#", "Eyeshade_btn_fun #" },
		new[] { "MakeUp", "lipstick_#", "lipstick_btn_fun #" },
		new[] { "Eating", "btn_#", "juices #" },
		new[] { "Gymnastic", "btn_#", "animation_#" },
		new[] { "Exercise", "scroll_bar", "scroll_bar_fun" },
		new[] { "Exercise", "character", "mouse_down|mouse_up" },
		new[] { "", "Next_button", "Next_level" },
	};

	static Game ()
	{
		Engine.build_list = Scenes.build_list;
		Engine.build_scene = Scenes.build;
		Scenes.prefabs ();
	}

	/// <summary>Opens a scene as the engine loads it, and runs its first frame.</summary>
	public static void open (string scene)
	{
		Engine.quit = false;
		Engine.open_scene (scene);
		Engine.wait (0f);
	}

	/// <summary>
	/// click NAME, key KEY, wait SECONDS, show NAME, drag TOOL TAG-OR-NAME [COUNT], hold NAME SECONDS,
	/// slide NAME VALUE.
	/// </summary>
	public static void run (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string name = string.Join (" ", words.Skip (1)), but_last = string.Join (" ", words.Skip (1).SkipLast (1));
		try {
			switch (words[0]) {
			case "click": tap (name, 0); break;
			case "key": Engine.press (Enum.Parse<KeyCode> (name)); Engine.wait (0f); break;
			case "wait": Engine.wait (number (words[1])); break;
			case "show": show (name); break;
			case "drag": drag (words[1], words[2], words.Length > 3 ? int.Parse (words[3]) : int.MaxValue); break;
			case "hold": hold (but_last, number (words.Last ())); break;
			case "slide": slide (but_last, number (words.Last ())); break;
			default: Console.WriteLine ("unknown command: " + line); break;
			}
		} catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
			Console.WriteLine ("cannot read: " + line);
		}
	}

	static float number (string word) { return float.Parse (word, CultureInfo.InvariantCulture); }

	/// <summary>
	/// A tap reaches the button's handler only if the button is active, its Button interactable, its
	/// tk2dButton enabled and its collider enabled, where it has them.
	/// </summary>
	static void tap (string name, int release)
	{
		GameObject button = GameObject.Find (name);
		string handler = bindings.Where (b => Engine.scene.StartsWith (b[0]))
			.Select (b => (b, match: Regex.Match (name, "^" + Regex.Escape (b[1]).Replace ("\\#", "([0-9]+)") + "$")))
			.Where (b => b.match.Success).Select (b => b.b[2].Replace ("#", b.match.Groups[1].Value)).FirstOrDefault ();
		if (!button || handler == null) {
			Console.WriteLine ("no button " + name + " here");
			return;
		}
		Button ui = button.GetComponent<Button> ();
		tk2dButton tk2d = button.GetComponent<tk2dButton> ();
		Collider col = button.GetComponent<Collider> ();
		if ((!ui || ui.interactable) && (!tk2d || tk2d.enabled) && (!col || col.enabled)) {
			string[] calls = handler.Split ('|');
			string[] call = calls[Math.Min (release, calls.Length - 1)].Split (' ');
			GameObject.Find ("ScriptObject").SendMessage (call[0], call.Length > 1 ? int.Parse (call[1]) : null);
		}
		Engine.wait (0f);
	}

	static void hold (string name, float seconds)
	{
		tap (name, 0);
		Engine.wait (seconds);
		tap (name, 1);
	}

	/// <summary>Drags the scrollbar to VALUE in steps of 0.01, each step a value change.</summary>
	static void slide (string name, float value)
	{
		GameObject bar = GameObject.Find (name);
		Scrollbar scrollbar = bar ? bar.GetComponent<Scrollbar> () : null;
		if (!scrollbar) {
			Console.WriteLine ("no scrollbar " + name + " here");
			return;
		}
		float start = scrollbar.value;
		int steps = (int)Math.Round (Math.Abs (value - start) / 0.01f);
		for (int i = 1; i <= steps; i++) {
			scrollbar.value = i == steps ? value : start + Math.Sign (value - start) * 0.01f * i;
			tap (name, 0);
		}
	}

	/// <summary>
	/// Presses the tool, moves it onto each of the first COUNT active targets (by tag, else by name)
	/// with the engine reporting each touch of the tool and its children, then releases it.
	/// </summary>
	static void drag (string tool, string target, int count)
	{
		GameObject held = GameObject.Find (tool);
		GameObject[] targets = GameObject.FindGameObjectsWithTag (target);
		if (targets.Length == 0 && GameObject.Find (target))
			targets = new[] { GameObject.Find (target) };
		if (!held || targets.Length == 0) {
			Console.WriteLine ("no " + (held ? target : tool) + " here");
			return;
		}
		Input.mousePosition = Camera.main.WorldToScreenPoint (held.transform.position);
		Engine.mouse (held, "OnMouseDown");
		Engine.wait (0f);
		foreach (GameObject spot in targets.Take (count).Where (t => t)) {
			Input.mousePosition = Camera.main.WorldToScreenPoint (spot.transform.position);
			Engine.mouse (held, "OnMouseDrag");
			Engine.touch (held, spot);
			foreach (Transform part in held.transform)
				Engine.touch (part.gameObject, spot);
			Engine.wait (0.1f);
		}
		Engine.mouse (held, "OnMouseUp");
		Engine.wait (0f);
	}

	static void show (string name)
	{
		GameObject obj = Engine.find (name);
		if (!obj) {
			Console.WriteLine ("no " + name + " here");
			return;
		}
		Console.WriteLine (name + " active=" + obj.activeInHierarchy + " position=" + obj.transform.position + " scale=" + obj.transform.localScale + " rotation=" + obj.transform.eulerAngles);
		foreach (Component component in obj.GetComponents<Component> ().Skip (1))
			Console.WriteLine ("  " + component);
	}
}

static class Program
{
	static void Main (string[] args)
	{
		Game.open (args.Length > 0 ? args[0] : Scenes.build_list[0]);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Game.run (line);
	}
}
