// Stand-in for the ad service: each call prints one line naming the ad and shows nothing else.
using System;

public enum AdsTypeAndDefaultSetting
{
	levelcomplete,
	LevelSelectionBack,
	Pause,
	Quit
}

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	static void Ad(string what)
	{
		Console.WriteLine("ad: " + what);
	}

	public void ShowAdmobLargeBannerAtBottomLeft() { Ad("show large banner at bottom left"); }
	public void ShowAdmobLargeBannerAtBottomRight() { Ad("show large banner at bottom right"); }
	public void HideAdmobLargeBannerAtBottomLeft() { Ad("hide large banner at bottom left"); }
	public void HideAdmobLargeBannerAtBottomRight() { Ad("hide large banner at bottom right"); }
	public void ShowAdmobInterstitial() { Ad("show interstitial"); }
	public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type) { Ad("show " + type + " ad"); }
	public void ShowBackPressAds(AdsTypeAndDefaultSetting type) { Ad("show back press ad (" + type + ")"); }
}
