using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine and the game keep their state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test at Loading as on a fresh install (the last frame of the test before may
/// still save or raise a flag), and plays it by the example's commands.
/// </summary>
public abstract class Play
{
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Scenes.Start();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.quit = false;
		LoadPoint.detected = PickPointJeep.jeepPickPoint = VanPickPoint.vanPickPoint = false;
		DropPoint.detectedDrop = blast.blastCounter = WaterFail.waterDetected = false;
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	protected string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Commands.Run(command);
		return output.ToString().Substring(from);
	}

	protected static string Scene { get { return SceneManager.GetActiveScene().name; } }

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected void ToTruckSelection(string control = "buttonControl")
	{
		Do("wait 7.1", "click Menu.play", "click Menu." + control);
	}

	protected void StartLevel(string vehicle, string level)
	{
		ToTruckSelection();
		Do("click TruckSelection." + vehicle, "click LevelSelection." + level, "wait 5.1");
	}
}
