// Does Unity's part for one level: builds its scene as the scripts look it up, plays frames,
// delivers the motorcycle's collisions and the menu's clicks.
using System;
using System.Globalization;
using UnityEngine;

public class Level
{
	public const float step = 0.02f;
	
	public AdsController ads;
	
	public AdMobUIManager adMob;
	
	public GameObject motorcycle;
	
	public EndController end;
	
	public CheckPointController checkPoint;
	
	private int frames = 0;
	
	public Level (string levelName)
	{
		GameObject.scene.Clear();
		MonoBehaviour.coroutines.Clear();
		Time.deltaTime = step;
		Time.realtimeSinceStartup = 0;
		Application.loadedLevelName = levelName;
		
		ads = new GameObject("ADS").AddComponent<AdsController>();
		ads.levelName = levelName;
		ads.timeLength = ads.timeLeft = levelName == "Level2" ? 90 : levelName == "Level3" ? 120 : 60;
		ads.timeNumber = new GameObject("TimeNumber").AddComponent<UILabel>();
		ads.moveJoystick = new GameObject("MoveJoystick").AddComponent<EasyJoystick>();
		ads.winMenuTween = new GameObject("WinMenu").AddComponent<TweenPosition>();
		ads.lostMenuTween = new GameObject("LostMenu").AddComponent<TweenPosition>();
		
		motorcycle = new GameObject("Motorcycle");
		motorcycle.tag = "car";
		motorcycle.AddComponent<MotorGUI>();
		
		adMob = new GameObject("AdMobUIManager").AddComponent<AdMobUIManager>();
		
		end = new GameObject("DT-M_Finish").AddComponent<EndController>();
		end.gameObject.AddComponent<End>();
		
		checkPoint = new GameObject("DT-M_CheckPoint").AddComponent<CheckPointController>();
		checkPoint.one = new GameObject("One");
		checkPoint.two = new GameObject("Two");
		checkPoint.three = new GameObject("Three");
		
		// The sounds play on awake, as Unity's AudioSource does.
		end.gameObject.AddComponent<AudioSource>().Play();
		new GameObject("HurraySound").AddComponent<AudioSource>().Play();
		new GameObject("EndSound").AddComponent<AudioSource>().Play();
		
		Send("Start");
	}
	
	public void Play (string command)
	{
		if (command.StartsWith("run:")) {
			Run(float.Parse(command.Substring(4), CultureInfo.InvariantCulture));
		} else if (command == "checkpoint" || command == "finish") {
			Hit(command == "finish" ? end.gameObject : checkPoint.gameObject, motorcycle);
		} else {
			// A menu button sends its message to ADS, as an NGUI button does.
			ads.gameObject.SendMessage("On" + char.ToUpper(command[0]) + command.Substring(1) + "ButtonClick");
		}
	}
	
	private void Run (float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds / step); frame++) {
			Time.realtimeSinceStartup = ++frames * step;
			Send("FixedUpdate");
			Send("Update");
			MonoBehaviour.ResumeCoroutines();
		}
	}
	
	// An inactive object has no collider, so it hits nothing.
	public void Hit (GameObject target, GameObject other)
	{
		if (other.activeSelf) {
			target.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		}
	}
	
	private void Send (string message)
	{
		foreach (GameObject o in GameObject.scene) {
			if (o.activeSelf) {
				o.SendMessage(message);
			}
		}
	}
}
