/*
 * Drives the level-picking scene for three vehicle types. Start resets the three static level
 * numbers to zero and caches the click sound object and one lock overlay per level by name. Update
 * then hides each overlay whose PlayerPrefs key holds 1, and sends escape back to the Truck
 * Selection scene. Each level button writes one number into a static field and starts the gameplay
 * coroutine, which shows two loading screens, fires ad calls and the click, then loads the
 * GamePlay scene. The fields are static, so the chosen number outlives that scene load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Second loading screen, shown for the last 3 seconds of gameplay, after loading2 is hidden.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// First loading screen, shown alone for the first 2 seconds of gameplay.
    /// </summary>
    public GameObject loading2;
    /// <summary>
    /// Truck level from 1 to 7, set by the btn handlers (jeep 1, crate 2, concreate 3, ship 4,
    /// tanker 5, missile 6, ammo 7); it stays 0 until one of them runs.
    /// </summary>
    public static int TruckLevels;
    /// <summary>
    /// Jeep level from 1 to 8, set by one() through eight(); it stays 0 until one of them runs.
    /// </summary>
    public static int JeepLevels;
    /// <summary>
    /// Van level from 1 to 8, set by van1() through van8(); it stays 0 until one of them runs.
    /// </summary>
    public static int vanLevels;

    //private
    private GameObject t2;
    /// <summary>
    /// Together with t2, these are the lock overlays for truck levels, found by the names t2 to t7;
    /// level 1 has no overlay here.
    /// </summary>
    private GameObject t3;
    private GameObject t4;
    private GameObject t5;
    private GameObject t6;
    private GameObject t7;

    /// <summary>
    /// Lock overlays for jeep levels 2 to 8, found by the names j2 to j8.
    /// </summary>
    private GameObject j2;
    private GameObject j3;
    private GameObject j4;
    private GameObject j5; 
    private GameObject j6;
    private GameObject j7;
    private GameObject j8;

    /// <summary>
    /// Lock overlays for van levels 2 to 8, found by the names v2 to v8.
    /// </summary>
    private GameObject v2;
    private GameObject v3;
    private GameObject v4;
    private GameObject v5;
    private GameObject v6;
    private GameObject v7;
    private GameObject v8;


    //audio change
    public AudioClip click;
    /// <summary>
    /// Scene object named Click, whose AudioSource plays the click clip on the button actions.
    /// </summary>
    private GameObject ausioSource;


    // Use this for initialization
    void Start()
    {
        // Restores normal time so the WaitForSeconds delays in gameplay, which use scaled time,
        // run at their stated length.
        Time.timeScale = 1;
        // Clears all three choices on entering the scene; each button sets just one field, so
        // after a single press only that field is nonzero.
        TruckLevels = 0;
        JeepLevels = 0;
        vanLevels = 0;

        // GameObject.Find returns only active objects, so Click and every overlay below must be
        // active when Start runs, or the field stays null.
        ausioSource = GameObject.Find("Click");

        t2 = GameObject.Find("t2");
        t3 = GameObject.Find("t3");
        t4 = GameObject.Find("t4");
        t5 = GameObject.Find("t5");
        t6 = GameObject.Find("t6");
        t7 = GameObject.Find("t7");

        j2 = GameObject.Find("j2");
        j3 = GameObject.Find("j3");
        j4 = GameObject.Find("j4");
        j5 = GameObject.Find("j5");
        j6 = GameObject.Find("j6");
        j7 = GameObject.Find("j7");
        j8 = GameObject.Find("j8");

        v2 = GameObject.Find("v2");
        v3 = GameObject.Find("v3");
        v4 = GameObject.Find("v4");
        v5 = GameObject.Find("v5");
        v6 = GameObject.Find("v6");
        v7 = GameObject.Find("v7");
        v8 = GameObject.Find("v8");
    }

    // Update is called once per frame
    void Update()
    {
        if ((Input.GetKey("escape"))) {
            Application.LoadLevel ("Truck Selection");
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
            AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so an overlay stays visible until its
        // key is set to 1. Checking on every frame lets a key set while this scene runs hide its
        // overlay on the next frame.
        if (PlayerPrefs.GetInt("t2")==1)
        {
            t2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("t3") == 1)
        {
            t3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("t4") == 1)
        {
            t4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("t5") == 1)
        {
            t5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("t6") == 1)
        {
            t6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("t7") == 1)
        {
            t7.SetActive(false);
        }
       
        if (PlayerPrefs.GetInt("j2") == 1)
        {
            j2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("j3") == 1)
        {
            j3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("j4") == 1)
        {
            j4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("j5") == 1)
        {
            j5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("j6") == 1)
        {
            j6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("j7") == 1)
        {
            j7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("j8") == 1)
        {
            j8.SetActive(false);
        }

        if (PlayerPrefs.GetInt("v2") == 1)
        {
            v2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("v3") == 1)
        {
            v3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("v4") == 1)
        {
            v4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("v5") == 1)
        {
            v5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("v6") == 1)
        {
            v6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("v7") == 1)
        {
            v7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("v8") == 1)
        {
            v8.SetActive(false);
        }
    }

    public void btnMissile()
    {
        // The number is set before the coroutine starts, so it is in place when GamePlay loads 5
        // seconds later.
        LevelSelection.TruckLevels = 6;
        // StartCoroutine with a string looks up the private gameplay method by name, so renaming
        // that method means changing this string too.
        StartCoroutine("gameplay");
        print("Mizzile");
    }

    public void btnCrate()
    {
        LevelSelection.TruckLevels = 2;
        StartCoroutine("gameplay");

        print("crate");
    }


    public void btnShip()
    {
        LevelSelection.TruckLevels = 4;
        StartCoroutine("gameplay");

        print("ship");
    }

    public void btnTanker()
    {
        LevelSelection.TruckLevels = 5;
        StartCoroutine("gameplay");

        print("tanker");
    }

    public void btnJeep()
    {
        LevelSelection.TruckLevels = 1;
        StartCoroutine("gameplay");

        print("jeep");
    }

    public void btnConcreate()
    {
        LevelSelection.TruckLevels = 3;
        StartCoroutine("gameplay");

        print("concreate");
    }

    public void btnAmmo()
    {
        LevelSelection.TruckLevels = 7;
        StartCoroutine("gameplay");

        print("Ammo");
    }

    public void one()
    {
        LevelSelection.JeepLevels = 1;
        StartCoroutine("gameplay");

        print("jeep level 1");
    }

    public void two()
    {
        JeepLevels = 2;
        StartCoroutine("gameplay");

        print("jeep level 2");
    }

    public void three()
    {
        JeepLevels = 3;
        StartCoroutine("gameplay");

        print("jeep level 3");
    }

    public void four()
    {
        JeepLevels = 4;
        StartCoroutine("gameplay");

        print("jeep level 4");
    }

    public void five()
    {
        JeepLevels = 5;
        StartCoroutine("gameplay");

        print("jeep level 5");
    }

    public void six()
    {
        JeepLevels = 6;
        StartCoroutine("gameplay");

        print("jeep level 6");
    }

    public void seven()
    {
        JeepLevels = 7;
        StartCoroutine("gameplay");

        print("jeep level 7");
    }

    public void eight()
    {
        JeepLevels = 8;
        StartCoroutine("gameplay");

        print("jeep level 8");
    }

    public void van1()
    {
        vanLevels = 1;
        StartCoroutine("gameplay");

        print("van level 1");
    }

    public void van2()
    {
        vanLevels = 2;
        StartCoroutine("gameplay");

        print("van level 2");
    }

    public void van3()
    {
        vanLevels = 3;
        StartCoroutine("gameplay");

        print("van level 3");
    }

    public void van4()
    {
        vanLevels = 4;
        StartCoroutine("gameplay");

        print("van level 4");
    }

    public void van5()
    {
        vanLevels = 5;
        StartCoroutine("gameplay");

        print("van level 5");
    }

    public void van6()
    {
        vanLevels = 6;
        StartCoroutine("gameplay");

        print("van level 6");
    }

    public void van7()
    {
        vanLevels = 7;
        StartCoroutine("gameplay");

        print("van level 7");
    }

    public void van8()
    {
        vanLevels = 8;
        StartCoroutine("gameplay");

        print("van level 8");
    }

    public void back()
    {
        Application.LoadLevel("Truck Selection");
        AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    /// <summary>
    /// Runs for 5 seconds in all. loading2 shows alone for 2 seconds, then loading shows for 3
    /// seconds while the two banner calls, the interstitial call and the click fire, and then
    /// GamePlay loads.
    /// </summary>
    private IEnumerator gameplay(){

        loading2.SetActive(true);

        yield return new WaitForSeconds(2f);
        loading2.SetActive(false);

        loading.SetActive(true);//load screen activated

        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.ShowAdmobInterstitial();
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        yield return new WaitForSeconds(3f);
        Application.LoadLevel("GamePlay");
    }
}
