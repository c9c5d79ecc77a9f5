// The player: does Unity's part for the game's scripts. It loads the first scene, runs frames in real time and
// reads typed commands in place of taps (<object> is a name, a path, or name#n for the n-th of that name): call <object> <method> [arg], click <object>, type <object> [text], show <object>, wait <seconds>,
// scene <name>, quit.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float FrameTime = 1f / 30f;

	public static int Main(string[] args)
	{
		Scenes.RegisterAll();
		PlayerLoop.LoadScene(Scenes.First);
		var lines = new BlockingCollection<string>();
		new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null) lines.Add(line);
			lines.CompleteAdding();
		}) { IsBackground = true }.Start();

		var clock = Stopwatch.StartNew();
		double waitUntil = 0;
		while (true)
		{
			if (clock.Elapsed.TotalSeconds >= waitUntil)
			{
				if (lines.IsCompleted) break;
				if (lines.TryTake(out string line))
				{
					string[] words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
					if (words.Length == 0) continue;
					if (words[0] == "quit") break;
					if (words[0] == "wait" && words.Length > 1) waitUntil = clock.Elapsed.TotalSeconds + double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
					else Command(words);
				}
			}
			PlayerLoop.Frame(FrameTime);
			Thread.Sleep((int)(FrameTime * 1000));
		}
		return 0;
	}

	/// <summary>Runs one typed command; false when it named nothing that exists.</summary>
	public static bool Command(string[] words)
	{
		switch (words[0])
		{
			case "call" when words.Length >= 3:
				GameObject target = Find(words[1]);
				if (target == null) return NotFound(words[1]);
				if (words.Length > 3) target.SendMessage(words[2], Argument(target, words[2], words[3]));
				else target.SendMessage(words[2]);
				return true;
			case "click" when words.Length >= 2:
				Button button = Find(words[1])?.GetComponent<Button>();
				Toggle toggle = Find(words[1])?.GetComponent<Toggle>();
				if (button == null && toggle != null && toggle.interactable && toggle.isActiveAndEnabled) { toggle.isOn = !toggle.isOn; return true; }
				if (button == null) return NotFound(words[1]);
				if (!button.interactable || !button.isActiveAndEnabled) { Console.WriteLine(words[1] + " is not interactable"); return false; }
				try { button.onClick.Invoke(); }
				catch (Exception e) { UnityEngine.Debug.LogException(e); }
				return true;
			case "type" when words.Length >= 2:
				InputField field = Find(words[1])?.GetComponent<InputField>();
				if (field == null) return NotFound(words[1]);
				field.text = string.Join(" ", words.Skip(2));
				return true;
			case "scene" when words.Length >= 2:
				UnityEngine.SceneManagement.SceneManager.LoadScene(string.Join(" ", words.Skip(1)));
				return true;
			case "show" when words.Length >= 2:
				GameObject shown = Find(words[1]);
				if (shown == null) return NotFound(words[1]);
				foreach (Text text in shown.GetComponentsInChildren<Text>().Where(t => t.text != "")) Console.WriteLine(text.name + ": " + text.text);
				foreach (Toggle t in shown.GetComponentsInChildren<Toggle>()) Console.WriteLine(t.name + ": " + (t.isOn ? "on" : "off"));
				foreach (AudioSource a in shown.GetComponentsInChildren<AudioSource>().Where(s => s.isPlaying)) Console.WriteLine(a.name + ": playing");
				return true;
		}
		Console.WriteLine("Commands: call <object> <method> [arg] | click <object> | type <object> [text] | show <object> | wait <seconds> | scene <name> | quit");
		return false;
	}

	/// <summary>The typed argument as the method's parameter type (a number, true/false, an enum name), as the inspector would give it.</summary>
	static object Argument(GameObject target, string method, string text)
	{
		foreach (MonoBehaviour mb in target.GetComponents<MonoBehaviour>())
			for (Type t = mb.GetType(); t != null; t = t.BaseType)
			{
				var m = t.GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 1);
				if (m == null) continue;
				Type p = m.GetParameters()[0].ParameterType;
				return p.IsEnum ? Enum.Parse(p, text, true) : Convert.ChangeType(text, p, System.Globalization.CultureInfo.InvariantCulture);
			}
		return text;
	}

	static bool NotFound(string name)
	{
		Console.WriteLine("No active object '" + name + "'");
		return false;
	}

	/// <summary>An active object by name or path, also below inactive-free roots; name#n is the n-th active object of that name (list rows share a name).</summary>
	public static GameObject Find(string name)
	{
		int hash = name.LastIndexOf('#');
		if (hash > 0 && int.TryParse(name.Substring(hash + 1), out int n))
			return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.name == name.Substring(0, hash)).Skip(n - 1).FirstOrDefault();
		return GameObject.Find(name) ?? UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).FirstOrDefault(g => g.name == name);
	}
}
