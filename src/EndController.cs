/*
 * Sets isEnd when a car-tagged object hits the finish, provided the level's checkpoint requirement
 * is met. Level1 needs no passes, Level2 needs one and Level3 needs two. AdsController polls isEnd
 * every frame.
 */
using UnityEngine;

public class EndController : MonoBehaviour {

	public bool isEnd = false;
	
	private AdsController adsController;
	
	// Use this for initialization
	void Start () {
		
		adsController = GameObject.Find("ADS").GetComponent<AdsController>();
		
		isEnd = false;
		
		GameObject.Find("EndSound").audio.Stop();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter (Collision other)
	{
		
		// Other level names never finish, and each qualifying hit replays the end sound.
		if (other.gameObject.tag == "car") {
			
			
			if (adsController.levelName == "Level1") {
			
				isEnd = true;
				
				GameObject.Find("EndSound").audio.Play();
			}
			
			if (adsController.levelName == "Level2" && CheckPointController.passPointTimes >= 1) {
				
				isEnd = true;
				
				GameObject.Find("EndSound").audio.Play();
				
			}
			
			if (adsController.levelName == "Level3" && CheckPointController.passPointTimes >= 2) {
				
				isEnd = true;
				
				GameObject.Find("EndSound").audio.Play();
				
			}
		}
			
	}
}
