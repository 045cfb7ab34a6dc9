// The player's side of the stand-in engine: runs one typed command, then one frame of 1/30 s.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
	public const float FrameSeconds = 1f / 30f;

	static readonly string[] truckButtons = { "btnJeep", "btnCrate", "btnConcreate", "btnShip", "btnTanker", "btnMissile", "btnAmmo" };
	static readonly string[] jeepButtons = { "one", "two", "three", "four", "five", "six", "seven", "eight" };

	/// <summary>
	/// click Type.method, key NAME, drive NAME, leave NAME, wait SECONDS or show.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "click": Click(argument); break;
			case "key": Engine.heldKeys.Add(argument); break;
			case "drive": Trigger(argument, "OnTriggerEnter"); break;
			case "leave": Trigger(argument, "OnTriggerExit"); break;
			case "wait":
				float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds);
				for (int frame = (int)Math.Round(seconds / FrameSeconds); frame > 0 && !Engine.quit; frame--)
					Engine.Frame(FrameSeconds);
				break;
			case "show": Show(); break;
			case "": break;
			default: Console.WriteLine("unknown command " + words[0]); break;
		}
		if (!Engine.quit)
			Engine.Frame(FrameSeconds);
		Engine.heldKeys.Clear();
	}

	/// <summary>
	/// A button press. A level button lies under its lock overlay (t, j or v with the level number
	/// it sets) and can't be pressed while that overlay shows.
	/// </summary>
	static void Click(string argument)
	{
		string[] parts = argument.Split('.');
		MonoBehaviour script = Engine.Live().FirstOrDefault(b => b.enabled && b.GetType().Name == parts[0]);
		MethodInfo method = script == null || parts.Length < 2 ? null : script.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
		if (method == null)
		{
			Console.WriteLine("no button " + argument + " here");
			return;
		}
		int truck = Array.IndexOf(truckButtons, method.Name) + 1, jeep = Array.IndexOf(jeepButtons, method.Name) + 1;
		string overlay = truck > 0 ? "t" + truck : jeep > 0 ? "j" + jeep : method.Name.StartsWith("van") ? "v" + method.Name.Substring(3) : "";
		if (script is LevelSelection && GameObject.Find(overlay) != null)
		{
			Console.WriteLine(argument + " is locked: " + overlay + " covers it");
			return;
		}
		method.Invoke(script, null);
	}

	static void Trigger(string name, string message)
	{
		GameObject target = GameObject.Find(name), player = GameObject.FindGameObjectWithTag("Player");
		if (target == null || player == null)
			Console.WriteLine(name + " is not there");
		else
		{
			// As in Unity, a behaviour that has just been activated is started before physics reaches it.
			Engine.StartNew();
			target.SendMessage(message, player.GetComponent<Collider>());
		}
	}

	static void Show()
	{
		Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture)
			+ ", skybox " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name));
		foreach (GameObject o in Engine.objects.Where(o => o.activeSelf))
		{
			string shown = "  " + o.name;
			Text text = o.GetComponent<Text>();
			if (text != null)
				shown += " \"" + text.text + "\"";
			if (o.transform.position.magnitude > 0)
				shown += " at " + o.transform.position;
			if (o.transform.rotation.eulerAngles.magnitude > 0)
				shown += " turned " + o.transform.rotation.eulerAngles;
			Animator animator = o.GetComponent<Animator>();
			if (animator != null)
				shown += string.Concat(animator.bools.Where(b => b.Value).Select(b => " " + b.Key));
			Console.WriteLine(shown);
		}
	}
}
