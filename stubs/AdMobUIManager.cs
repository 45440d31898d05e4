// Stand-in for the AdMob ad service: shows no ad, only records whether the banner is shown.
using UnityEngine;

public class AdMobUIManager : MonoBehaviour
{
	public bool bannerShown;
	
	public void Init ()
	{
	}
	
	public void HideBanner ()
	{
		bannerShown = false;
	}
	
	public void ShowBanner ()
	{
		bannerShown = true;
	}
	
	public void OnGameOver ()
	{
	}
}
