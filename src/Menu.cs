/*
 * Runs the main menu by swapping which panel is active: buttons is the main set, exitPanel the
 * quit prompt and controlPanel the control choice. Escape or exited() shows the quit prompt, yes()
 * quits and no() restores the buttons. play() opens the control choice and back() closes it. Each
 * control button stores its scheme in PlayerPrefs under Control and loads Truck Selection, and
 * every action plays the click clip through the Click object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{

    //public
    public GameObject buttons;
    public GameObject exitPanel;
    public GameObject controlPanel;

    public AudioClip click;
    //private
    private GameObject ausioSource;

    // Use this for initialization
    void Start()
    {
		ausioSource = GameObject.Find("Click");
        // Hides the bottom-right banner, which LevelSelection's gameplay coroutine shows before
        // loading GamePlay.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
    }

    // Update is called once per frame
    void Update()
    {

        //back key
        if ((Input.GetKeyDown("escape")))
        {
            // GetKeyDown is true only on the frame the key goes down, so the prompt and its ad are
            // requested once per escape press.
            exitPanel.SetActive(true);
            buttons.SetActive(false);

            // Escape passes the Pause ad type, while exited() passes Quit, though both open the
            // same prompt.
            AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        }

    }

    public void exited()
    {
        exitPanel.SetActive(true);
        buttons.SetActive(false);
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Quit);
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }


    public void yes()
    {
        Application.Quit();
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void no()
    {
        buttons.SetActive(true);
        exitPanel.SetActive(false);
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }


    public void play()
    {
        // Only swaps panels; the scene changes once a control button is picked.
        controlPanel.SetActive(true);
        buttons.SetActive(false);
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void back()
    {
        
        buttons.SetActive(true);
        controlPanel.SetActive(false);
        AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }


    /// <summary>
    /// more, rate and Policy each open an external store or policy page through
    /// Application.OpenURL.
    /// </summary>
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Northwind+Studio");
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }


    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.drive.army.offroad.mountain.truck");
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void Policy()
    {
        Application.OpenURL("http://northwindstudio.example/privacy-policy.html");
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void buttonControl()
    {
        // A PlayerPrefs string keeps the choice across scene loads and later sessions.
        PlayerPrefs.SetString("Control", "Button");
        Application.LoadLevel("Truck Selection");
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void tiltControl()
    {
        PlayerPrefs.SetString("Control", "Tilt");
        Application.LoadLevel("Truck Selection");
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }

    public void steeringControl()
    {
        PlayerPrefs.SetString("Control", "Steering");
        Application.LoadLevel("Truck Selection");
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
}
