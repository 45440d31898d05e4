/*
 * Counts how many times the car passes a checkpoint in a static counter that EndController reads.
 * When the count reaches 1, 2 and 3, the matching marker is shown. A pass counts only when 30 real
 * seconds have gone by since the last counted pass, and it plays a cheer sound.
 */
using UnityEngine;
using System.Collections;

public class CheckPointController : MonoBehaviour {
	
	/// <summary>
	/// Static values outlive scene loads, so Start resets this to zero.
	/// </summary>
	public static int passPointTimes = 0;
	
	public float lastPassCheckPointTime = 0;
	
	public GameObject one;
	
	public GameObject two;

	public GameObject three;
	
	// Use this for initialization
	void Start () {
		
		GameObject.Find("HurraySound").audio.Stop();
		
		passPointTimes = 0;
		
		if (one != null) {
			one.SetActive(false);
		}
		if (two != null) {
			two.SetActive(false);
		}
		if (three != null) {
			three.SetActive(false);
		}
		
		lastPassCheckPointTime = Time.realtimeSinceStartup;
	
	}
	
	/// <summary>
	/// Markers are never hidden again, and counts above three reveal no new marker.
	/// </summary>
	void FixedUpdate ()
	{
		if (passPointTimes == 1) {
			one.SetActive(true);
		}
		if (passPointTimes == 2) {
			two.SetActive(true);
		}
		if (passPointTimes == 3) {
			three.SetActive(true);
		}
	}
	
	void OnCollisionEnter (Collision other)
	{
		// If the last pass was at 100 s, a hit at 125 s is ignored and a hit at 131 s counts. Real
		// time is not affected by Time.timeScale.
		if (other.gameObject.tag == "car" && Time.realtimeSinceStartup - lastPassCheckPointTime >= 30) {
			
			GameObject.Find("HurraySound").audio.Play();
			
			passPointTimes ++;
			
			lastPassCheckPointTime = Time.realtimeSinceStartup;
		}
	}
	
	IEnumerator WaitForOne()
	{
		yield return new WaitForSeconds(2);
		
		
	}
	
	IEnumerator WaitForTwo()
	{
		yield return new WaitForSeconds(2);
		
	}
	
	IEnumerator WaitForThree()
	{
		yield return new WaitForSeconds(2);
		
	}

}
