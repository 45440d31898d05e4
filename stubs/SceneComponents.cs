// Stand-ins for the level scene's other components, each keeping only the state the level sets:
// NGUI's UILabel and TweenPosition, the EasyJoystick on-screen joystick, the motorcycle's MotorGUI,
// and the AdMob ad service, which shows no ad.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class TweenPosition : MonoBehaviour
{
	public string played;
	
	public void PlayForward ()
	{
		played = "forward";
	}
	
	public void PlayReverse ()
	{
		played = "reverse";
	}
}

public class EasyJoystick : MonoBehaviour
{
	public bool enable;
}

public class MotorGUI : MonoBehaviour
{
}

public class AdMobUIManager : MonoBehaviour
{
	public bool bannerShown;
	
	public int gameOvers;
	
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
		gameOvers ++;
	}
}
