using UnityEngine;

public class End : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		// Silences this object's AudioSource at level start; nothing here restarts it.
		gameObject.audio.Stop();
		
	}
	
	// Update is called once per frame
	void Update () {
	}

}
