// Plays a level from the command line, printing what a player sees after each step.
using System;
using UnityEngine;

public class Program
{
	public static void Main (string[] args)
	{
		if (args.Length == 0) {
			Console.WriteLine("usage: LEVEL STEP...");
			return;
		}
		// Building the Level empties the engine's scene and coroutine list, puts the clock at zero
		// and sends Start, so the first printed line shows the state right after Start.
		Level level = new Level(args[0]);
		Console.WriteLine("start: " + Show(level));
		for (int i = 1; i < args.Length; i++) {
			level.Play(args[i]);
			Console.WriteLine(args[i] + ": " + Show(level));
		}
	}
	
	static string Show (Level level)
	{
		string sounds = "";
		foreach (string name in new[] { "HurraySound", "EndSound", "DT-M_Finish" }) {
			// The Level constructor creates each of these three objects with an AudioSource, so
			// Find returns an object here for each name.
			sounds += GameObject.Find(name).audio.isPlaying ? " " + name : "";
		}
		// string.Format prints a null argument as an empty field, so a label or tween that has not
		// been set shows as blank.
		return string.Format("time {0} | checkpoints {1} [{2}{3}{4}] | finished {5} | win {6} | lose {7} | banner shown {8} | joystick enabled {9} | motorcycle active {10}, GUI enabled {11} | playing{12} | scene {13}",
			level.ads.timeNumber.text, CheckPointController.passPointTimes, level.checkPoint.one.activeSelf ? "1" : "-",
			level.checkPoint.two.activeSelf ? "2" : "-", level.checkPoint.three.activeSelf ? "3" : "-", level.end.isEnd,
			level.ads.winMenuTween.played, level.ads.lostMenuTween.played, level.adMob.bannerShown, level.ads.moveJoystick.enable,
			level.motorcycle.activeSelf, level.motorcycle.GetComponent<MotorGUI>().enabled, sounds, Application.loadedLevelName);
	}
}
