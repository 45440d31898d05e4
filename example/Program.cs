// Plays a level from the command line: LEVEL STEP..., printing what a player sees after each step.
using System;
using UnityEngine;

public class Program
{
	public static void Main (string[] args)
	{
		if (args.Length == 0) {
			Console.Error.WriteLine("usage: LEVEL [run:SECONDS|checkpoint|finish|retry|next|select]...");
			Environment.Exit(2);
		}
		Level level = new Level(args[0]);
		Console.WriteLine("start: " + Show(level));
		for (int i = 1; i < args.Length; i++) {
			level.Play(args[i]);
			Console.WriteLine(args[i] + ": " + Show(level));
		}
	}
	
	static string Show (Level level)
	{
		CheckPointController checkPoint = level.checkPoint.GetComponent<CheckPointController>();
		string sounds = "";
		foreach (string name in new[] { "HurraySound", "EndSound", "DT-M_Finish" }) {
			if (GameObject.Find(name).audio.isPlaying) {
				sounds += " " + name;
			}
		}
		return string.Format("time {0} | checkpoints {1} [{2}{3}{4}] | finished {5} | win {6} | lose {7} | banner {8} | joystick {9} | motorcycle {10}, GUI {11} | sounds{12} | scene {13}",
			level.ads.timeNumber.text, CheckPointController.passPointTimes,
			checkPoint.one.activeSelf ? "1" : "-", checkPoint.two.activeSelf ? "2" : "-", checkPoint.three.activeSelf ? "3" : "-",
			level.finish.GetComponent<EndController>().isEnd ? "yes" : "no", level.ads.winMenuTween.played, level.ads.lostMenuTween.played,
			GameObject.Find("AdMobUIManager").GetComponent<AdMobUIManager>().bannerShown ? "shown" : "hidden",
			level.ads.moveJoystick.enable ? "on" : "off", level.motorcycle.activeSelf ? "active" : "inactive",
			level.motorcycle.GetComponent<MotorGUI>().enabled ? "on" : "off", sounds == "" ? " none" : sounds, Application.loadedLevelName);
	}
}
