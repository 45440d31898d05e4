// Does Unity's part for one level: builds its scene as the scripts look it up, plays frames,
// delivers the motorcycle's collisions and the menu's clicks.
using System;
using System.Globalization;
using UnityEngine;

public class Level
{
	public const float step = 0.02f;
	
	public AdsController ads;
	
	public GameObject motorcycle;
	
	public GameObject finish;
	
	public GameObject checkPoint;
	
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
		
		new GameObject("AdMobUIManager").AddComponent<AdMobUIManager>();
		
		finish = new GameObject("DT-M_Finish");
		finish.AddComponent<EndController>();
		finish.AddComponent<End>();
		
		checkPoint = new GameObject("DT-M_CheckPoint");
		CheckPointController checkPointController = checkPoint.AddComponent<CheckPointController>();
		checkPointController.one = new GameObject("One");
		checkPointController.two = new GameObject("Two");
		checkPointController.three = new GameObject("Three");
		
		// The sounds play on awake, as Unity's AudioSource does.
		finish.AddComponent<AudioSource>().Play();
		new GameObject("HurraySound").AddComponent<AudioSource>().Play();
		new GameObject("EndSound").AddComponent<AudioSource>().Play();
		
		Send("Start");
	}
	
	// One step of the command line: run:SECONDS, checkpoint, finish, retry, next or select.
	public void Play (string command)
	{
		switch (command) {
		case "checkpoint":
			Hit(checkPoint, motorcycle);
			break;
		case "finish":
			Hit(finish, motorcycle);
			break;
		case "retry":
			ads.OnRetryButtonClick();
			break;
		case "next":
			ads.OnNextButtonClick();
			break;
		case "select":
			ads.OnSelectButtonClick();
			break;
		default:
			if (!command.StartsWith("run:")) {
				throw new ArgumentException("unknown step: " + command);
			}
			Run(float.Parse(command.Substring(4), CultureInfo.InvariantCulture));
			break;
		}
	}
	
	public void Run (float seconds)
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
