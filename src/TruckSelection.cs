/*
 * Runs the vehicle-picking scene. Start shows the bottom-left banner, hides the bottom-right one,
 * restores normal time, clears the static vahical choice and finds the three level panels by tag.
 * truck(), jeep() and van() set vahical to 1, 2 or 3 and raise the Animator bool that shares that
 * panel's tag. Escape or back() returns to the Loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TruckSelection : MonoBehaviour
    {
   // truck selection panels

	private GameObject truckLevels;
	private GameObject jeepLevels;
	private GameObject vanLevels;

	/// <summary>
	/// Stays 0 after Start until a vehicle is picked; being static, it survives later scene loads
	/// in the same run.
	/// </summary>
	public static int vahical;

	//audio change
	public AudioClip click;
	private GameObject ausioSource;

	// Use this for initialization
	void Start ()
    {
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();


		Time.timeScale = 1;

		vahical = 0;

		//panel ie truck or jeep selection panel
		truckLevels = GameObject.FindGameObjectWithTag ("truckpanel");
		jeepLevels = GameObject.FindGameObjectWithTag ("jeeppanel");
		vanLevels = GameObject.FindGameObjectWithTag ("vanpanel");

		ausioSource = GameObject.Find("Click");
    }
	
   
	// Update is called once per frame
	void Update ()
    {

		// back key
		if ((Input.GetKey ("escape"))) {
			Application.LoadLevel ("Loading");
			AdsManager.Instance.ShowBackPressAds (AdsTypeAndDefaultSetting.LevelSelectionBack);
			ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		} //back key ends here

	}

   // truck selection panel
	public void truck()
	{
		vahical = 1;
		// The Animator parameter name matches the tag used to find the panel, and this class only
		// ever sets it to true.
		truckLevels.GetComponent<Animator> ().SetBool ("truckpanel", true);
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}

	public void jeep(){
		vahical = 2;
		jeepLevels.GetComponent<Animator> ().SetBool ("jeeppanel", true);
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}

	public void van(){
		vahical = 3;
		vanLevels.GetComponent<Animator> ().SetBool ("vanpanel", true);
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}

   public void back()
	{
		Application.LoadLevel("Loading");
		AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
		ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
}
