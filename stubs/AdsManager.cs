// Stand-in for the ad services (banner, interstitial, native and rewarded-video ads), which are not rebuilt
// here: no ad is ever available. Each call is recorded; a rewarded video finds none, so its
// caller is told to show its "no video" dialog, and no reward is ever granted.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	static void Asked(string ad)
	{
		Engine.Calls.Add("Ad " + ad);
	}

	public void ShowBannerAtTop() { Asked("ShowBannerAtTop"); }
	public void ShowInterstitial() { Asked("ShowInterstitial"); }
	public void ShowUnityApplovin() { Asked("ShowUnityApplovin"); }
	public void ShowUnityAdd() { Asked("ShowUnityAdd"); }
	public void ShowAdmobApplovin() { Asked("ShowAdmobApplovin"); }
	public void nativeaddsmall() { Asked("nativeaddsmall"); }
	public void NativeaSmalldestroy() { Asked("NativeaSmalldestroy"); }

	public void Rewardedvideo()
	{
		Asked("Rewardedvideo");
		MainMenu.adnot = true;
	}

	public void RewardedvideoChar()
	{
		Asked("RewardedvideoChar");
		BlueWhaleSelection.adnotFoot = true;
	}
}
