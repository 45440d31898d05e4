// Stand-in for NGUI's UILabel and TweenPosition: keeps the label's text and which way a tween
// was last played, and draws nothing.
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
