// Plays levels through the start's host; one class, so no two tests share the engine's statics.
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Each call builds a new Level, which clears the static scene and coroutines before the steps
	/// run.
	/// </summary>
	static Level Play (string levelName, params string[] steps)
	{
		Level level = new Level(levelName);
		foreach (string step in steps) {
			level.Play(step);
		}
		return level;
	}
	
	static bool Playing (string name)
	{
		return GameObject.Find(name).audio.isPlaying;
	}
	
	/// <summary>
	/// The OR assert requires the motorcycle to be inactive and its MotorGUI disabled at once; the
	/// game-over count must be exactly 1.
	/// </summary>
	static void AssertOver (Level level, TweenPosition menu)
	{
		Assert.Equal("forward", menu.played);
		Assert.True(level.adMob.bannerShown);
		Assert.Equal(1, level.adMob.gameOvers);
		Assert.False(level.ads.moveJoystick.enable);
		Assert.False(level.motorcycle.activeSelf || level.motorcycle.GetComponent<MotorGUI>().enabled);
	}
	
	[Fact]
	public void LevelStartHidesMenusMarkersAndSounds ()
	{
		Level level = Play("Level1");
		Assert.Equal("reverse", level.ads.winMenuTween.played);
		Assert.Equal("reverse", level.ads.lostMenuTween.played);
		Assert.True(level.ads.moveJoystick.enable);
		Assert.True(level.motorcycle.activeSelf && level.motorcycle.GetComponent<MotorGUI>().enabled);
		Assert.False(level.adMob.bannerShown);
		Assert.False(level.checkPoint.one.activeSelf || level.checkPoint.two.activeSelf || level.checkPoint.three.activeSelf);
		Assert.Equal(0, CheckPointController.passPointTimes);
		Assert.False(Playing("HurraySound") || Playing("EndSound") || Playing("DT-M_Finish"));
	}
	
	[Theory]
	[InlineData("Level1", "59/60")]
	[InlineData("Level2", "89/90")]
	[InlineData("Level3", "119/120")]
	[InlineData("Bonus", null)]
	public void CountdownShowsTimeLeftOfTheLevelsLimit (string levelName, string label)
	{
		// "run:1" is 50 frames of 0.02 s, so Level1's 60-second limit shows 59/60; for Bonus the
		// test expects the label to stay null.
		Assert.Equal(label, Play(levelName, "run:1").ads.timeNumber.text);
	}
	
	[Fact]
	public void TimeOutShowsLoseMenu ()
	{
		// 60 s is 3000 frames, the whole of Level1's limit.
		Level level = Play("Level1", "run:60");
		AssertOver(level, level.ads.lostMenuTween);
		Assert.Equal("reverse", level.ads.winMenuTween.played);
	}
	
	[Fact]
	public void CheckpointPassesLightMarkersOneByOne ()
	{
		Level level = Play("Level3");
		GameObject[] markers = { level.checkPoint.one, level.checkPoint.two, level.checkPoint.three };
		for (int i = 0; i < 3; i++) {
			Assert.False(markers[i].activeSelf);
			// Waiting 31 s keeps each pass more than 30 s after the start or the previous pass;
			// one more frame runs before the checks.
			level.Play("run:31");
			level.Play("checkpoint");
			level.Play("run:0.02");
			Assert.Equal(i + 1, CheckPointController.passPointTimes);
			Assert.True(markers[i].activeSelf);
		}
		Assert.True(Playing("HurraySound"));
	}
	
	[Fact]
	public void CheckpointPassWithin30SecondsOfStartOrLastPassIsNotCounted ()
	{
		// Passes at 29 s (too soon after start), 31 s (counted) and 60 s (29 s after that pass),
		// so only one counts.
		Play("Level2", "run:29", "checkpoint", "run:2", "checkpoint", "run:29", "checkpoint");
		Assert.Equal(1, CheckPointController.passPointTimes);
	}
	
	[Fact]
	public void ColliderNotTaggedCarIsIgnored ()
	{
		Level level = Play("Level1", "run:31");
		// A new object keeps the default tag "Untagged", not "car", and is active, so Hit still
		// delivers the collision.
		GameObject rock = new GameObject("Rock");
		level.Hit(level.checkPoint.gameObject, rock);
		level.Hit(level.end.gameObject, rock);
		Assert.Equal(0, CheckPointController.passPointTimes);
		Assert.False(level.end.isEnd);
	}
	
	[Fact]
	public void FinishShowsWinMenuOneSecondLaterAndNeverTheLoseMenu ()
	{
		Level level = Play("Level1", "finish");
		Assert.True(level.end.isEnd);
		Assert.True(Playing("EndSound"));
		// 0.98 s is 49 frames, one short of the one-second wait, so the win coroutine is still
		// pending.
		level.Play("run:0.98");
		Assert.Equal("reverse", level.ads.winMenuTween.played);
		Assert.Single(MonoBehaviour.coroutines);
		// Running past the 60-second limit checks that the lose menu never plays once the level is
		// finished.
		level.Play("run:61");
		AssertOver(level, level.ads.winMenuTween);
		Assert.Equal("reverse", level.ads.lostMenuTween.played);
	}
	
	[Theory]
	[InlineData("Level2", 1)]
	[InlineData("Level3", 2)]
	public void FinishNeedsTheLevelsCheckpoints (string levelName, int checkpoints)
	{
		Level level = Play(levelName);
		for (int i = 0; i < checkpoints; i++) {
			level.Play("finish");
			Assert.False(level.end.isEnd);
			// Each checkpoint pass comes 31 s later, so it counts.
			level.Play("run:31");
			level.Play("checkpoint");
		}
		level.Play("finish");
		Assert.True(level.end.isEnd);
	}
	
	[Theory]
	[InlineData("Level1", "21", "22")]
	[InlineData("Level2", "22", "23")]
	[InlineData("Level3", "23", "SelectLevel")]
	public void MenuButtonsLoadTheirScenes (string levelName, string retry, string next)
	{
		// Each step becomes a button message on ADS, such as OnRetryButtonClick.
		Level level = Play(levelName, "retry");
		Assert.Equal(retry, Application.loadedLevelName);
		level.Play("next");
		Assert.Equal(next, Application.loadedLevelName);
		level.Play("select");
		Assert.Equal("SelectLevel", Application.loadedLevelName);
	}
}
