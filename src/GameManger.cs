/*
 * Sets up one driving level from static choices made in earlier scenes. Awake enables the chosen
 * vehicle. Start then places it, applies the control preference, sets the mission text, skybox and
 * time limit, and starts a countdown. Update polls static flags held by other classes (pickup,
 * drop, explosion, water, timeout), swaps cameras and controls during loading cutscenes, reveals
 * drop points, records the next level as unlocked, and opens the complete or fail panel once. The
 * button handlers clear those static flags before leaving, because static fields outlive scene
 * loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManger : MonoBehaviour {
	
	/// <summary>
	/// Rigidbody of the object tagged Player when Awake runs. It is set kinematic to hold the
	/// vehicle still during loading cutscenes and during the end-of-level slowdown.
	/// </summary>
	Rigidbody player;
	public GameObject player2;
	public AudioClip click;
	/// <summary>
	/// Object named Click, found in Start. Every button handler except ok plays the click clip
	/// through its AudioSource, so this object must exist in the scene.
	/// </summary>
	GameObject ausioSource;
	public GameObject infoScreen;
	/// <summary>
	/// Truck levels 1–7 use indices 0–6, every jeep level shares index 7 and every van level shares
	/// index 8, so the array needs at least nine entries.
	/// </summary>
	public string[] allmessage;
	public Text MissionText;
	/// <summary>
	/// One-shot guard shared by the complete and fail paths. Whichever is reached first starts its
	/// panel coroutine, and the other cannot start one in this scene.
	/// </summary>
	bool add=true;
	/// <summary>
	/// Gathered once in Awake. FindGameObjectsWithTag returns only active objects, so soldiers
	/// activated later are not switched on by the van pickup.
	/// </summary>
	GameObject[] armyMens;
	public GameObject rcccanvas;
	public GameObject ui;
	public GameObject baseCampCam,baseCampCamVan;
	public GameObject rccCam;


	//vehical model
	public GameObject truck,jeep,van;
	public GameObject armyManOnVan;
	//Truck Levels
	public GameObject lvlJeep,lvlCrate,lvlConcreate,lvlShip,lvlTanker,lvlMizzile,lvlAmmo;
	//Truck Objective
	public GameObject objJeep,objCrate,objConcreate,objShip,objTanker,objMizzile,objAmmo;
	//Truck DropPoint
	public GameObject TDrop1,TDrop2,TDrop3,TDrop4,TDrop5,TDrop6,TDrop7;

	//Jeep Levels
	public GameObject Jlv1,Jlv2,Jlv3,Jlv4,Jlv5,Jlv6,Jlv7,Jlv8;
	//Jeep DropPoint
	public GameObject Jdrop1,Jdrop2,Jdrop3,Jdrop4,Jdrop5,Jdrop6,Jdrop7,Jdrop8;

	//Van Levels
	public GameObject Vlv1,Vlv2,Vlv3,Vlv4,Vlv5,Vlv6,Vlv7,Vlv8;
	//Van DropPoint
	public GameObject Vdrop1,Vdrop2,Vdrop3,Vdrop4,Vdrop5,Vdrop6,Vdrop7,Vdrop8;

	//sky
	public Material sky1,sky2,sky3,sky4,sky5,sky6,sky7,sky8;

	public GameObject completePanel;
	public GameObject failPanel;
	public GameObject pasuePanel;
	public GameObject Loading;
	bool isAds;
	/// <summary>
	/// Level time limit in seconds, handed to LevelTimeDisplay. It stays 0 when no level number
	/// matches.
	/// </summary>
	int targerTime;
	public Text TimeDisplay;
	/// <summary>
	/// Set by LevelTimeDisplay when the countdown ends, and cleared by Update once the fail path
	/// has started.
	/// </summary>
	bool TimeOver;
	/// <summary>
	/// Becomes true at the first pickup and is only reset in Start, so the drop point stays enabled
	/// for the rest of the scene.
	/// </summary>
	bool checkLevel;
	/// <summary>
	/// Set when the drop point is reached and never cleared here, so the unlock block in Update
	/// repeats on every frame afterwards.
	/// </summary>
	bool lvComplete;
	
	void Awake()
	{
		isAds = true;
		// Looked up before the vehicle toggles below, whereas player2 at the end of Awake is
		// looked up after them.
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody>();
		armyMens = GameObject.FindGameObjectsWithTag ("armyman");
		// A vehicle value other than 1, 2 or 3 leaves all three models as they are in the scene.
		if(TruckSelection.vahical==1)
		{
			truck.SetActive(true);
			jeep.SetActive(false);
			van.SetActive(false);
		
		}
		if(TruckSelection.vahical==2)
		{
			jeep.SetActive(true);
			van.SetActive(false);
			truck.SetActive(false);
		}
		if(TruckSelection.vahical==3)
		{
			van.SetActive(true);
			jeep.SetActive(false);
			truck.SetActive(false);
		}
		// Replaces any value set in the inspector. FindGameObjectWithTag only returns active
		// objects, so this search only sees objects still active after the toggles above.
		player2 = GameObject.FindGameObjectWithTag ("Player");
	

	}

	void Start () 
	{
		add=true;
		// Hides the banners that loadComplete, loadFail and loadPause show, so the level starts
		// without them.
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		// pasue and the complete and fail paths drop timeScale to 0.1, and restart reloads without
		// restoring it, so Start puts it back to 1.
		Time.timeScale = 1;
		checkLevel=false;
		TimeOver = false;
		ausioSource = GameObject.Find ("Click");

		//check Control preferences
		if(PlayerPrefs.GetString("Control")=="Button")
		{
			RCC_Settings.Instance.useAccelerometerForSteering = false; 
			RCC_Settings.Instance.useSteeringWheelForSteering = false; 
		}
		if(PlayerPrefs.GetString("Control")=="Tilt")
		{
			RCC_Settings.Instance.useAccelerometerForSteering = true; 
			RCC_Settings.Instance.useSteeringWheelForSteering = false; 
		}
		if(PlayerPrefs.GetString("Control")=="Steering")
		{
			RCC_Settings.Instance.useAccelerometerForSteering = false; 
			RCC_Settings.Instance.useSteeringWheelForSteering = true; 
		}


		//Levels Selection
		//Truck Starting Position
		if(LevelSelection.TruckLevels==1)
		{
			player2.transform.position= new Vector3(552.0f,701.0f,82.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-66.0f,transform.rotation.eulerAngles.z);	
		}
		if(LevelSelection.TruckLevels==2)
		{
			player2.transform.position = new Vector3 (997, 724, 128);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -16.950f, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.TruckLevels==3)
		{
			player2.transform.position= new Vector3(552.0f,701.0f,82.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-66.0f,transform.rotation.eulerAngles.z);	
		}
		if(LevelSelection.TruckLevels==4)
		{
			player2.transform.position = new Vector3 (917.8f, 685.4f, 129.8f);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -207f, transform.rotation.eulerAngles.z);	
		}
		if(LevelSelection.TruckLevels==5)
		{
			player2.transform.position = new Vector3 (1493.2f, 681.8f, 1118.8f);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, 69, transform.rotation.eulerAngles.z);

		}
		if(LevelSelection.TruckLevels==6)
		{
			player2.transform.position = new Vector3 (601, 724.82f, 842.4f);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -237.59f, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.TruckLevels==7)
		{
			player2.transform.position = new Vector3 (552, 701, 82);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -66, transform.rotation.eulerAngles.z);
		}

		//Jeep Starting Position
		if(LevelSelection.JeepLevels==1)
		{
			player2.transform.position = new Vector3 (643, 717.15f, 516);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -68, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.JeepLevels==2)
		{
			player2.transform.position = new Vector3 (198, 700.25f, 283.48f);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -371.9f, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.JeepLevels==3)
		{
			player2.transform.position = new Vector3 (260.07f, 697.17f, 459);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -112.8f, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.JeepLevels==4)
		{
			player2.transform.position = new Vector3 (804.51f, 685.73f, 149.87f);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -64, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.JeepLevels==5)
		{
			player2.transform.position = new Vector3 (924.8f, 685.56f, 79.5f);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -95.5f, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.JeepLevels==6)
		{
			player2.transform.position = new Vector3 (634.86f, 724.82f, 852.1f);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -154.5f, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.JeepLevels==7)
		{
			player2.transform.position = new Vector3 (1888.9f, 707.25f, 461.26f);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -26.4f, transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.JeepLevels==8)
		{
			player2.transform.position = new Vector3 (1005, 725, 100);
			player2.transform.rotation= Quaternion.Euler(transform.rotation.eulerAngles.x, -14, transform.rotation.eulerAngles.z);
		}



		//Van Starting Position
		if(LevelSelection.vanLevels==1)
		{
			player2.transform.position= new Vector3(321.0f,700.0f,367.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-69.4f,transform.rotation.eulerAngles.z);	
		}
		if(LevelSelection.vanLevels==2)
		{
			player2.transform.position= new Vector3(321.0f,700.0f,367.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-69.4f,transform.rotation.eulerAngles.z);	
		}
		if(LevelSelection.vanLevels==3)
		{
			player2.transform.position= new Vector3(321.0f,700.0f,367.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-69.4f,transform.rotation.eulerAngles.z);
		}
		if(LevelSelection.vanLevels==4)
		{
			player2.transform.position= new Vector3(321.0f,700.0f,367.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-69.4f,transform.rotation.eulerAngles.z);	
		}
		if(LevelSelection.vanLevels==5)
		{
			player2.transform.position= new Vector3(321.0f,700.0f,367.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-69.4f,transform.rotation.eulerAngles.z);	

		}
		if(LevelSelection.vanLevels==6)
		{
			player2.transform.position= new Vector3(321.0f,700.0f,367.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-69.4f,transform.rotation.eulerAngles.z);	
		}
		if(LevelSelection.vanLevels==7)
		{
			player2.transform.position= new Vector3(321.0f,700.0f,367.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-69.4f,transform.rotation.eulerAngles.z);	
		}
		if(LevelSelection.vanLevels==8)
		{
			player2.transform.position= new Vector3(321.0f,700.0f,367.0f);
			player2.transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x,-69.4f,transform.rotation.eulerAngles.z);	
		}



		//Level Parameters
		if(LevelSelection.TruckLevels==1)
		{
			MissionText.text = allmessage[0];
			RenderSettings.skybox = sky1;
			targerTime=500;
			lvlJeep.SetActive(true);
		}
		if(LevelSelection.TruckLevels==2)
		{
			MissionText.text = allmessage[1];
			RenderSettings.skybox = sky2;
			targerTime=600;
			lvlCrate.SetActive(true);
		}
		if(LevelSelection.TruckLevels==3)
		{
			MissionText.text = allmessage[2];
			RenderSettings.skybox = sky3;
			targerTime=700;
			lvlConcreate.SetActive(true);
		}
		if(LevelSelection.TruckLevels==4)
		{
			MissionText.text = allmessage[3];
			RenderSettings.skybox = sky4;
			targerTime=800;
			lvlShip.SetActive(true);
		}
		if(LevelSelection.TruckLevels==5)
		{
			MissionText.text = allmessage[4];
			RenderSettings.skybox = sky5;
			targerTime=1000;
			lvlTanker.SetActive(true);
		}
		if(LevelSelection.TruckLevels==6)
		{
			MissionText.text = allmessage[5];
			RenderSettings.skybox = sky6;
			targerTime=600;
			lvlMizzile.SetActive(true);
		}
		if(LevelSelection.TruckLevels==7)
		{
			MissionText.text = allmessage[6];
			RenderSettings.skybox = sky7;
			targerTime=200;
			lvlAmmo.SetActive(true);
		}
		if(LevelSelection.JeepLevels==1)
		{
			MissionText.text = allmessage[7];
			RenderSettings.skybox = sky1;
			targerTime=500;
			Jlv1.SetActive(true);
		}
		if(LevelSelection.JeepLevels==2)
		{
			MissionText.text = allmessage[7];
			RenderSettings.skybox = sky2;
			targerTime=550;
			Jlv2.SetActive(true);

		}
		if(LevelSelection.JeepLevels==3)
		{
			MissionText.text = allmessage[7];
			RenderSettings.skybox = sky3;
			targerTime=600;
			Jlv3.SetActive(true);
		}
		if(LevelSelection.JeepLevels==4)
		{
			MissionText.text = allmessage[7];
			RenderSettings.skybox = sky4;
			targerTime=650;
			Jlv4.SetActive(true);
		}
		if(LevelSelection.JeepLevels==5)
		{
			MissionText.text = allmessage[7];
			RenderSettings.skybox = sky5;
			targerTime=700;
			Jlv5.SetActive(true);
		}
		if(LevelSelection.JeepLevels==6)
		{
			MissionText.text = allmessage[7];
			RenderSettings.skybox = sky6;
			targerTime=750;
			Jlv6.SetActive(true);
		}
		if(LevelSelection.JeepLevels==7)
		{
			MissionText.text = allmessage[7];
			RenderSettings.skybox = sky7;
			targerTime=850;
			Jlv7.SetActive(true);
		}
		if(LevelSelection.JeepLevels==8)
		{
			MissionText.text = allmessage[7];
			RenderSettings.skybox = sky8;
			targerTime=200;
			Jlv8.SetActive(true);
		}
		if(LevelSelection.vanLevels==1)
		{
			MissionText.text = allmessage[8];
			RenderSettings.skybox = sky1;
			targerTime=1000;
			Vlv1.SetActive(true);
		}
		if(LevelSelection.vanLevels==2)
		{
			MissionText.text = allmessage[8];
			RenderSettings.skybox = sky2;
			targerTime=900;
			Vlv2.SetActive(true);
		}
		if(LevelSelection.vanLevels==3)
		{
			MissionText.text = allmessage[8];
			RenderSettings.skybox = sky3;
			targerTime=800;
			Vlv3.SetActive(true);
		}
		if(LevelSelection.vanLevels==4)
		{
			MissionText.text = allmessage[8];
			RenderSettings.skybox = sky4;
			targerTime=700;
			Vlv4.SetActive(true);
		}
		if(LevelSelection.vanLevels==5)
		{
			MissionText.text = allmessage[8];
			RenderSettings.skybox = sky5;
			targerTime=600;
			Vlv5.SetActive(true);
		}
		if(LevelSelection.vanLevels==6)
		{
			MissionText.text = allmessage[8];
			RenderSettings.skybox = sky6;
			targerTime=500;
			Vlv6.SetActive(true);
		}
		if(LevelSelection.vanLevels==7)
		{
			MissionText.text = allmessage[8];
			RenderSettings.skybox = sky7;
			targerTime=400;
			Vlv7.SetActive(true);
		}
		if(LevelSelection.vanLevels==8)
		{
			MissionText.text = allmessage[8];
			RenderSettings.skybox = sky8;
			targerTime=200;
			Vlv8.SetActive(true);
		}
		


		// The coroutine runs synchronously up to its first yield. With targerTime 0 the loop never
		// runs, so TimeOver is set at once and the next Update takes the fail path.
		StartCoroutine (LevelTimeDisplay (targerTime));
	}
	


	/// <summary>
	/// The static flags stay set until something clears them, so each block below repeats on every
	/// frame that its flag remains true.
	/// </summary>
	void Update()
	{
		// Truck pickup freezes the vehicle and hides the driving UI and camera in favour of the
		// base camp camera. LoadPoint.detected stays true until MatLoadings clears it 4 seconds
		// later, so this block and its StartCoroutine call repeat on each frame until then.
		if(LoadPoint.detected)	
		{
			player.isKinematic=true;
			rcccanvas.SetActive(false);
			baseCampCam.SetActive(true);
			rccCam.SetActive(false);
			ui.SetActive(false);
			checkLevel=true;
			StartCoroutine ("MatLoadings");
		}

		// Jeep pickup only reveals the drop point and has no loading cutscene. Its flag stays true
		// until the drop is reached.
		if(PickPointJeep.jeepPickPoint)	
		{
			checkLevel=true;
		}
		// Van pickup starts the soldiers' waypoint walk and animation. It then runs the same
		// freeze and camera swap as the truck, using the van's camera, for ArmyManLoad's 8 second
		// wait.
		if(VanPickPoint.vanPickPoint)	
		{

			foreach(GameObject a in armyMens)
			{
				a.GetComponent <CharacterWaypoint>().enabled = true;
				a.GetComponent <Animation>().enabled = true;
				
			}
			player.isKinematic=true;
			rcccanvas.SetActive(false);
			rccCam.SetActive(false);
			baseCampCamVan.SetActive(true);
			ui.SetActive(false);
			checkLevel=true;
			StartCoroutine ("ArmyManLoad");
		}




		// Reaching the drop point freezes the vehicle and slows time to a tenth, so loadComplete's
		// 0.3 second wait takes about 3 real seconds.
		if (DropPoint.detectedDrop)
		{
			player.isKinematic=true;
			Loading.SetActive (true);
			ui.SetActive (false);
			rcccanvas.SetActive (false);
			Time.timeScale = 0.1f;
			lvComplete=true;

			if (add) {
				add = false;
				StartCoroutine (loadComplete ());
			}
		}
		// Every failure source leads here. The three flags are cleared at once, so this block runs
		// once per raise, while add still keeps a second panel from opening.
		if (TimeOver || blast.blastCounter || WaterFail.waterDetected )
		{
			Loading.SetActive (true);
			ui.SetActive (false);
			rcccanvas.SetActive (false);
			blast.blastCounter = false;
			WaterFail.waterDetected = false;
			TimeOver = false;
			Time.timeScale = 0.1f;

			if (add) {
				add = false;
				StartCoroutine (loadFail ());
			}
		}
	


		// Truck levels enable both the cargo objective and its drop point; jeep and van levels
		// enable only the drop point.
		if(checkLevel)
		{
			//Truck Objects
			if(LevelSelection.TruckLevels==1)
			{
				objJeep.SetActive(true);
				TDrop1.SetActive(true);

			}
			if(LevelSelection.TruckLevels==2)
			{
				objCrate.SetActive(true);
				TDrop2.SetActive(true);
			}
			if(LevelSelection.TruckLevels==3)
			{
				objConcreate.SetActive(true);
				TDrop3.SetActive(true);
			}
			if(LevelSelection.TruckLevels==4)
			{
				objShip.SetActive(true);
				TDrop4.SetActive(true);
			}
			if(LevelSelection.TruckLevels==5)
			{
				objTanker.SetActive(true);
				TDrop5.SetActive(true);
			}
			if(LevelSelection.TruckLevels==6)
			{
				objMizzile.SetActive(true);
				TDrop6.SetActive(true);
			}
			if(LevelSelection.TruckLevels==7)
			{
				objAmmo.SetActive(true);
				TDrop7.SetActive(true);
			}
			//Jeep Level
			if(LevelSelection.JeepLevels==1)
			{
				Jdrop1.SetActive(true);
			}
			if(LevelSelection.JeepLevels==2)
			{
				Jdrop2.SetActive(true);
			}
			if(LevelSelection.JeepLevels==3)
			{
				Jdrop3.SetActive(true);
			}
			if(LevelSelection.JeepLevels==4)
			{
				Jdrop4.SetActive(true);
			}
			if(LevelSelection.JeepLevels==5)
			{
				Jdrop5.SetActive(true);
			}
			if(LevelSelection.JeepLevels==6)
			{
				Jdrop6.SetActive(true);
			}
			if(LevelSelection.JeepLevels==7)
			{
				Jdrop7.SetActive(true);
			}
			if(LevelSelection.JeepLevels==8)
			{
				Jdrop8.SetActive(true);
			}
			//Van Levels
			if(LevelSelection.vanLevels==1)
			{
				Vdrop1.SetActive(true);
			}
			if(LevelSelection.vanLevels==2)
			{
				Vdrop2.SetActive(true);
			}
			if(LevelSelection.vanLevels==3)
			{
				Vdrop3.SetActive(true);
			}
			if(LevelSelection.vanLevels==4)
			{
				Vdrop4.SetActive(true);
			}
			if(LevelSelection.vanLevels==5)
			{
				Vdrop5.SetActive(true);
			}
			if(LevelSelection.vanLevels==6)
			{
				Vdrop6.SetActive(true);
			}
			if(LevelSelection.vanLevels==7)
			{
				Vdrop7.SetActive(true);
			}
			if(LevelSelection.vanLevels==8)
			{
				Vdrop8.SetActive(true);
			}
		}


		// Unlocks the next level in the same series by storing 1 under its key; for example,
		// TruckLevels 3 writes t4. Truck level 7 and jeep and van level 8 write nothing. Clearing
		// the pickup and drop flags afterwards also stops the drop block above from running again.
		if(lvComplete)
		{
			
			//Truck Levels;
			if(LevelSelection.TruckLevels==1)
			{
				PlayerPrefs.SetInt("t2",1);
			}
			if(LevelSelection.TruckLevels==2)
			{
				PlayerPrefs.SetInt("t3",1);
			}
			if(LevelSelection.TruckLevels==3)
			{
				PlayerPrefs.SetInt("t4",1);				
			}
			if(LevelSelection.TruckLevels==4)
			{
				PlayerPrefs.SetInt("t5",1);
			}
			if(LevelSelection.TruckLevels==5)
			{
				PlayerPrefs.SetInt("t6",1);
			}
			if(LevelSelection.TruckLevels==6)
			{
				PlayerPrefs.SetInt("t7",1);
			}
			
			//Jeep Level;
			if(LevelSelection.JeepLevels==1)
			{
				PlayerPrefs.SetInt("j2",1);
			}
			if(LevelSelection.JeepLevels==2)
			{
				PlayerPrefs.SetInt("j3",1);
			}
			if(LevelSelection.JeepLevels==3)
			{
				PlayerPrefs.SetInt("j4",1);
			}
			if(LevelSelection.JeepLevels==4)
			{
				PlayerPrefs.SetInt("j5",1);
			}
			if(LevelSelection.JeepLevels==5)
			{
				PlayerPrefs.SetInt("j6",1);			
			}
			if(LevelSelection.JeepLevels==6)
			{
				PlayerPrefs.SetInt("j7",1);
			}
			if(LevelSelection.JeepLevels==7)
			{
				PlayerPrefs.SetInt("j8",1);
				
			}
			
			//Van Levels;
			if(LevelSelection.vanLevels==1)
			{
				PlayerPrefs.SetInt("v2",1);
			}
			if(LevelSelection.vanLevels==2)
			{
				PlayerPrefs.SetInt("v3",1);
			}
			if(LevelSelection.vanLevels==3)
			{
				PlayerPrefs.SetInt("v4",1);
			}
			if(LevelSelection.vanLevels==4)
			{
				PlayerPrefs.SetInt("v5",1);
			}
			if(LevelSelection.vanLevels==5)
			{
				PlayerPrefs.SetInt("v6",1);				
			}
			if(LevelSelection.vanLevels==6)
			{
				PlayerPrefs.SetInt("v7",1);
			}
			if(LevelSelection.vanLevels==7)
			{
				PlayerPrefs.SetInt("v8",1);
				
			}


			LoadPoint.detected=false;		
			PickPointJeep.jeepPickPoint=false;
			VanPickPoint.vanPickPoint=false;
			DropPoint.detectedDrop=false;
		}
	}

	/// <summary>
	/// Ends the truck loading cutscene after 4 seconds of scaled time. It hands back control and
	/// the driving camera and clears the pickup flag that kept restarting this coroutine.
	/// </summary>
	IEnumerator MatLoadings()
	{
		yield return new WaitForSeconds(4);
		player.isKinematic=false;
		rcccanvas.SetActive(true);
		rccCam.SetActive(true);
		baseCampCam.SetActive(false);
		ui.SetActive(true);
		LoadPoint.detected=false;

	}


	/// <summary>
	/// Ends the van boarding cutscene after 8 scaled seconds, showing the soldiers on the van and
	/// clearing the van pickup flag.
	/// </summary>
	IEnumerator ArmyManLoad()
	{
		yield return new WaitForSeconds(8);
		player.isKinematic=false;
		rcccanvas.SetActive(true);
		rccCam.SetActive(true);
		armyManOnVan.SetActive(true);
		baseCampCamVan.SetActive(false);
		ui.SetActive(true);
		VanPickPoint.vanPickPoint=false;
		
		
	}

	/// <summary>
	/// LoadScene only switches scenes at the end of the frame, so the resets after it still run.
	/// The level numbers and static flags are cleared because they would otherwise carry into the
	/// next level.
	/// </summary>
	public void next()
	{ 
		Time.timeScale = 1f;
		SceneManager.LoadScene ("Truck Selection");
		LevelSelection.TruckLevels = 0;
		LevelSelection.JeepLevels = 0;
		LevelSelection.vanLevels = 0;
		LoadPoint.detected = false;		
		PickPointJeep.jeepPickPoint = false;
		VanPickPoint.vanPickPoint = false;
		DropPoint.detectedDrop = false;
		blast.blastCounter = false;
		WaterFail.waterDetected = false;
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	/// <summary>
	/// Reloads the current level. timeScale stays as it was until the reloaded Start sets it back
	/// to 1.
	/// </summary>
	public void restart()
	{
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	/// <summary>
	/// Performs the same reset as next, but returns to the Loading scene instead.
	/// </summary>
	public void home()
	{
		Time.timeScale = 1f;
		SceneManager.LoadScene ("Loading");
		LevelSelection.TruckLevels = 0;
		LevelSelection.JeepLevels = 0;
		LevelSelection.vanLevels = 0;
		LoadPoint.detected = false;		
		PickPointJeep.jeepPickPoint = false;
		VanPickPoint.vanPickPoint = false;
		blast.blastCounter = false;
		DropPoint.detectedDrop = false;
		WaterFail.waterDetected = false;
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	/// <summary>
	/// The pause panel opens through loadPause. With timeScale at 0.1 its 0.3 second wait lasts
	/// about 3 real seconds, and the Loading overlay covers the gap.
	/// </summary>
	public void pasue()
	{
		StartCoroutine (loadPause ());
		Loading.SetActive (true);
		ui.SetActive (false);
		rcccanvas.SetActive (false);
		Time.timeScale = 0.1f;
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	/// <summary>
	/// Undoes pasue: hides the banners that loadPause showed, then restores normal time and the
	/// driving UI.
	/// </summary>
	public void resume()
	{
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		
		Time.timeScale=1.0f;
		pasuePanel.SetActive(false);
		ui.SetActive(true);
		rcccanvas.SetActive(true);
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	/// <summary>
	/// Opens an external link with Application.OpenURL, then plays the click.
	/// </summary>
	public void more()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	public void ok()
	{
		infoScreen.SetActive(false);
	}
	/// <summary>
	/// Counts down from time seconds, updating TimeDisplay once per scaled second, then sets
	/// TimeOver. time - (time/60)*60 is the seconds part, and minute drops each time the seconds
	/// wrap to 59. For example, 500 gives minute 8; the first tick shows 08:19, and at 479 the wrap
	/// lowers minute to 7 for 07:59. At timeScale 0.1 each tick takes about ten real seconds.
	/// </summary>
	public IEnumerator LevelTimeDisplay(int time)
	{		
		int minute = time / 60;	
		while(time > 0)
		{
			time--;		
			if(time%60 == 59)
			{
				minute--;
			}
			if(time >= 60)
			{
				if(time - ((time/60)*60) > 9)
				{
					TimeDisplay.text = minute.ToString("00")+":"+(time - ((time/60)*60));
				}
				else
					TimeDisplay.text = minute.ToString("00")+":0"+(time - ((time/60)*60));
				
			}
			else
			{
				// Below a minute, minute is already 0 because the wrap at 59 lowered it on the way
				// down. For a limit of 200, minute goes from 3 to 2 at 179, 1 at 119 and 0 at 59.
				// Single-digit seconds get a leading zero.
				if(time > 9)
					TimeDisplay.text = minute.ToString("00")+":"+(time);
				else
					TimeDisplay.text = minute.ToString("00")+":0"+(time);
			}
			yield return new WaitForSeconds(1f);
		}
		// Reached one scaled second after the tick that showed 00:00. Update's fail path picks up
		// TimeOver.
		TimeDisplay.text = "00:00";
		TimeOver=true;
	}


	/// <summary>
	/// Shows the complete panel once the slowdown wait ends, then requests the ad for the
	/// levelcomplete type and the bottom-left banner.
	/// </summary>
	IEnumerator loadComplete()
	{
		yield return new WaitForSeconds(0.3f);
		completePanel.SetActive (true);
		Loading.SetActive (false);
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
	}
	
	/// <summary>
	/// Same sequence as loadComplete but for the fail panel, with the same ad type.
	/// </summary>
	IEnumerator loadFail()
	{
		yield return new WaitForSeconds(0.3f);
		failPanel.SetActive (true);
		Loading.SetActive (false);
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
	}
	
	
	/// <summary>
	/// Same sequence for the pause panel; resume hides the banners again.
	/// </summary>
	IEnumerator loadPause()
	{
		yield return new WaitForSeconds(0.3f);
		pasuePanel.SetActive (true);
		Loading.SetActive (false);
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
	}
}
