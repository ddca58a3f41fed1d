// The start: does the engine's part. Builds the game's three scenes, loads scene 0 and plays it from
// typed player actions, one a line: click NAME, key NAME, touch NAME, wait SECONDS, look.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Do(line);
		}
	}

	private static Dictionary<FieldInfo, object> firstValues;

	// Starts the game afresh, as a new process would: every static field of the game and the
	// stand-ins goes back to its first value (collections empty again, arrays copied), then scene 0
	// loads and plays its first frame.
	public static void Start()
	{
		if (firstValues == null)
		{
			firstValues = typeof(Constant).Assembly.GetTypes().Concat(typeof(Engine).Assembly.GetTypes())
				.Where(type => !type.ContainsGenericParameters)
				.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where(field => !field.IsLiteral && !field.IsInitOnly)
				.ToDictionary(field => field, field => Fresh(field.GetValue(null)));
		}
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
		{
			first.Key.SetValue(null, Fresh(first.Value));
		}
		Scenes.Register();
		SceneManager.LoadScene(0);
		Engine.Frame();
	}

	private static object Fresh(object value)
	{
		if (value is Array array)
		{
			return array.Clone();
		}
		return value is IEnumerable && !(value is string) ? Activator.CreateInstance(value.GetType()) : value;
	}

	public static void Do(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		try
		{
			switch (words[0])
			{
				case "click":
					Click(arg);
					break;
				case "key":
					Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg));
					break;
				case "touch":
					Touch(arg);
					break;
				case "wait":
					Wait(float.Parse(arg, CultureInfo.InvariantCulture));
					break;
				case "look":
					Console.Write(Look());
					break;
				case "":
					break;
				default:
					Console.WriteLine("unknown action: " + line);
					break;
			}
		}
		catch (Exception e)
		{
			Engine.Report(e);
		}
	}

	// Presses the topmost active button called name; a switched-off one still covers those under it.
	public static void Click(string name)
	{
		Button button = Engine.Objects().Where(go => go.name == name && go.activeInHierarchy).Select(go => go.GetComponent<Button>()).LastOrDefault(found => found);
		if (!button)
		{
			Console.WriteLine("no button " + name);
		}
		else if (!button.interactable)
		{
			Console.WriteLine("button " + name + " is off");
		}
		else
		{
			button.onClick();
		}
		Engine.Frame();
	}

	// The dolphin's front touches the active object called name, if it or a child has an enabled collider.
	public static void Touch(string name)
	{
		GameObject target = GameObject.Find(name);
		GameObject front = Engine.Objects().FirstOrDefault(go => go.tag == "FishFront" && go.activeInHierarchy);
		if (target && front && HasCollider(target))
		{
			target.SendMessage("OnTriggerEnter", front.GetComponent<Collider>());
		}
		else
		{
			Console.WriteLine("nothing to touch: " + name);
		}
		Engine.Frame();
	}

	private static bool HasCollider(GameObject go)
	{
		Collider collider = go.GetComponent<Collider>();
		return go.activeInHierarchy && (collider && collider.enabled || Enumerable.Range(0, go.transform.childCount).Any(i => HasCollider(go.transform.GetChild(i).gameObject)));
	}

	public static void Wait(float seconds)
	{
		int frames = Math.Max(1, (int)Math.Round(seconds / Engine.Step));
		for (int i = 0; i < frames && !Engine.quit; i++)
		{
			Engine.Frame();
		}
	}

	// The screen: each active button by its path, marked when switched off, and each active text.
	public static string Look()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GameObject go in Engine.Objects().Where(go => go.activeInHierarchy))
		{
			Button button = go.GetComponent<Button>();
			Text text = go.GetComponent<Text>();
			if (button)
			{
				screen.AppendLine("button " + Path(go.transform) + (button.interactable ? "" : " (off)"));
			}
			if (text)
			{
				screen.AppendLine("text " + Path(go.transform) + ": " + text.text);
			}
		}
		return screen.ToString();
	}

	public static string Path(Transform transform)
	{
		return transform.parent == null ? transform.name : Path(transform.parent) + "/" + transform.name;
	}
}
