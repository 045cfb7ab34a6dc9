// The engine's part: builds the game's four scenes in code, with the names and tags that the
// scripts look up and their inspector fields filled. What the scripts show later starts inactive.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Registers the four scene builders and opens Loading.
	/// </summary>
	public static void Start()
	{
		Engine.Register("Loading", () => Make("Loading").AddComponent<Loading>());
		Engine.Register("Menu", BuildMenu);
		Engine.Register("Truck Selection", BuildTruckSelection);
		Engine.Register("GamePlay", BuildGamePlay);
		SceneManager.LoadScene("Loading");
		Engine.Frame(Commands.FrameSeconds);
	}

	static void BuildMenu()
	{
		Make("Click").AddComponent<AudioSource>();
		Make("buttons");
		Fill(Make("Menu").AddComponent<Menu>());
	}

	static void BuildTruckSelection()
	{
		Make("Click").AddComponent<AudioSource>();
		foreach (string panel in new[] { "truckpanel", "jeeppanel", "vanpanel" })
			Make(panel, panel).AddComponent<Animator>();
		foreach (string group in new[] { "t7", "j8", "v8" })
			for (int level = 2; level <= group[1] - '0'; level++)
				Make(group[0].ToString() + level);
		// Escape is handled by both scripts; TruckSelection updates last, so its load wins.
		Fill(Make("LevelSelection").AddComponent<LevelSelection>());
		Fill(Make("TruckSelection").AddComponent<TruckSelection>());
	}

	static void BuildGamePlay()
	{
		Make("Click").AddComponent<AudioSource>();
		GameObject player = Make("Player", "Player");
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		Make("greenBox", "greenBox").AddComponent<Renderer>();
		foreach (string shown in new[] { "rcccanvas", "ui", "rccCam", "infoScreen" })
			Make(shown);
		GameManger manager = Make("GameManger").AddComponent<GameManger>();
		manager.player2 = player;
		manager.allmessage = new[] { "jeep", "crate", "concrete", "ship", "tanker", "missile", "ammo" }
			.Select(cargo => "Load the " + cargo + " at the base camp and drive it to the drop point.")
			.Concat(new[] { "Drive the jeep to the pick point, then to the drop point.",
				"Pick up the army men with the van and take them to the drop point." }).ToArray();
		Fill(manager);
		AddTo<LoadPoint>("lvl");
		AddTo<PickPointJeep>("Jlv");
		AddTo<VanPickPoint>("Vlv");
		AddTo<DropPoint>("TDrop");
		AddTo<DropPoint>("Jdrop");
		AddTo<DropPoint>("Vdrop");

		GameObject[] waypoints = { Make("waypoint1"), Make("waypoint2") };
		waypoints[0].transform.position = new Vector3(323, 700, 365);
		waypoints[1].transform.position = new Vector3(321, 700, 367);
		for (int i = 1; i <= 2; i++)
		{
			GameObject man = Make("armyman" + i, "armyman");
			man.transform.position = new Vector3(316 + i, 700, 360);
			CharacterWaypoint walk = man.AddComponent<CharacterWaypoint>();
			walk.waypoints = waypoints;
			walk.enabled = false;
			man.AddComponent<Animation>().enabled = false;
		}

		Fill(Make("water").AddComponent<WaterFail>());
		Make("blast").AddComponent<blast>();
		Make("singal1", "singal").AddComponent<Animator>();
		Make("singal2", "singal").AddComponent<Animator>();
		Make("barrier").AddComponent<barrierUpDown>();
		foreach (string wheel in new[] { "frontLeft", "frontRight", "backLeft", "backRight" })
			Make(wheel);
		Fill(Make("trafficCar").AddComponent<TrafficVehicalWheelsRotate>());
		Fill(Make("tempLoading").AddComponent<tempLoading>());
	}

	static GameObject Make(string name, string tag = "Untagged")
	{
		return new GameObject(name) { tag = tag };
	}

	static void AddTo<T>(string prefix) where T : Component, new()
	{
		foreach (GameObject o in Engine.objects.Where(o => o.name.StartsWith(prefix)).ToList())
			o.AddComponent<T>();
	}

	/// <summary>
	/// Fills each empty public field: a GameObject with the scene's object of the field's name, or
	/// a new inactive one; a Text with a new text object; a skybox Material named as the field; a
	/// silent AudioClip.
	/// </summary>
	static void Fill(Component script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(script) != null)
				continue;
			if (field.FieldType == typeof(GameObject))
			{
				GameObject o = Engine.objects.FirstOrDefault(found => found.name == field.Name);
				if (o == null)
				{
					o = Make(field.Name);
					o.SetActive(false);
				}
				field.SetValue(script, o);
			}
			else if (field.FieldType == typeof(Text))
				field.SetValue(script, Make(field.Name).AddComponent<Text>());
			else if (field.FieldType == typeof(Material))
				field.SetValue(script, new Material { name = field.Name });
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip());
		}
	}
}
