/*
 * Runs a level's countdown, shows the lose or win menu once, and sends the menu buttons to other
 * scenes. Start shows the joystick, rewinds both menu tweens, turns on the motorcycle's GUI,
 * readies the AdMob manager with its banner hidden, and finds the finish line's EndController.
 * Each frame Update refreshes the time label and derives the seconds left from accumulated frame
 * time. Running out of time before the finish shows the lost menu. Reaching the finish shows the
 * win menu after one second. isGameOver lets only the first of these two outcomes run.
 */
using UnityEngine;
using System.Collections;

public class AdsController : MonoBehaviour
{
	public int timeLength = 60; //存储可玩时间(秒)
	
	/// <summary>
	/// If this starts at zero or below, Update never recomputes it, so the lost menu appears on the
	/// first frame unless the finish was already reached.
	/// </summary>
	public int timeLeft = 60; //剩余时间
	
	public string levelName;
	
	public UILabel timeNumber;
	
	public EasyJoystick moveJoystick;
	
	public TweenPosition winMenuTween;
	
	public TweenPosition lostMenuTween;
	
	private MotorGUI motorGUI;
	
	private AdMobUIManager adMobUIManager;
	
	private GameObject adMobUIManagerObj;
	
	private bool isShowPause; //判断是否弹出了暂停菜单
	
	private bool isGameOver; //结束菜单只弹出一次
	
	private GameObject motorcycle; //摩托车对象
	
	//游戏界面出现的挑选数字文本样式
	public GUIStyle KillZombieNumStyle;
	
	//继续按钮样式
	public GUIStyle restartStyle;
	public GUIStyle returnStyle;
	public GUIStyle exitStyle;
	
	private float totalTime = 0; //变量存储已使用的游戏时间
	
	private GameObject endObj;
	
	private EndController end;
	
	private CheckPointController checkPointController;

	void Start ()
	{
		//显示滑动摇杆
		moveJoystick.enable = true;
		
		//退场通关信息
		winMenuTween.PlayReverse();
        lostMenuTween.PlayReverse();
		
		//摩托车
		motorcycle = GameObject.Find("Motorcycle");
		if (motorcycle != null) {
			motorGUI = motorcycle.GetComponent<MotorGUI>();
			motorGUI.enabled = true;
		}
		
		motorcycle.SetActive(true);
		
		//AdMob.
		adMobUIManagerObj = GameObject.Find("AdMobUIManager");
		// The scene must contain an AdMobUIManager object, and Init runs before HideBanner.
		adMobUIManager = adMobUIManagerObj.GetComponent<AdMobUIManager>();
        adMobUIManager.Init();
        adMobUIManager.HideBanner();
		isShowPause = false;
		
		//终点线
		endObj = GameObject.Find("DT-M_Finish");
		
		end = endObj.GetComponent<EndController>();
		
		checkPointController = GameObject.Find("DT-M_CheckPoint").GetComponent<CheckPointController>();
		
		// Zero makes CheckPointController's 30-second gap count from application start rather than
		// from this level's start.
		checkPointController.lastPassCheckPointTime = 0;
	}
	
	/// <summary>
	/// The denominator is fixed text per level and does not read timeLength, and any other
	/// levelName leaves the label unchanged.
	/// </summary>
	void GetLevelForTime()
	{
		switch (levelName) {
		case "Level1":
			timeNumber.text = timeLeft.ToString() + "/60";
			break;
		case "Level2":
			timeNumber.text = timeLeft.ToString() + "/90";
			break;
		case "Level3":
			timeNumber.text = timeLeft.ToString() + "/120";
			break;
		}
	}

	void Update ()
	{
		//給时间根据关卡设置数值
		GetLevelForTime();
		//每帧加上流动的时间,变量取得游戏到现在至今已经过的时间
		totalTime += Time.deltaTime;
		
		//总时间减去已经过的时间等于剩余时间,然后赋值出来
		if (timeLeft > 0) {
			// With timeLength 60 and totalTime 12.7 this gives 47, because the cast truncates.
			// Once the value reaches zero or below it is no longer updated.
			timeLeft = (int)(timeLength - totalTime);
		}
		
		// Timing out counts as a loss only if the finish line has not set isEnd.
		if (timeLeft <= 0 && !end.isEnd && !isGameOver) {
			isGameOver = true;
			
			adMobUIManager.OnGameOver();
			
			//弹出进场未通关菜单
			lostMenuTween.PlayForward();
			adMobUIManager.ShowBanner();
			
			moveJoystick.enable = false;
			
			if (motorcycle != null) {
				motorcycle.SetActive(false);
				motorGUI.enabled = false;
			}
		}
		
		// Setting isGameOver at once stops this branch from starting the coroutine again on every
		// frame of the one-second wait.
		if (end.isEnd && !isGameOver) {
			isGameOver = true;
			
			adMobUIManager.OnGameOver();
			
			StartCoroutine("WaitForSomeTimes");

		}

	}
	
	IEnumerator WaitForSomeTimes()
	{
		yield return new WaitForSeconds(1);
		//弹出进场通关菜单
		winMenuTween.PlayForward();
		adMobUIManager.ShowBanner();

		moveJoystick.enable = false;
		
		if (motorcycle != null) {
			motorcycle.SetActive(false);
			motorGUI.enabled = false;
		}
	}
	
	void Pause()
	{
		isShowPause = true; //弹出暂停菜单要将标记属性判断
	}
	
	/// <summary>
	/// Each level reloads its own scene, and an unrecognized levelName loads nothing.
	/// </summary>
	public void OnRetryButtonClick()
	{
		if (levelName == "Level1") {
			Application.LoadLevel("21");
		}
		if (levelName == "Level2") {
			Application.LoadLevel("22");
		}
		if (levelName == "Level3") {
			Application.LoadLevel("23");
		}		
	}
	
	/// <summary>
	/// Level3 has no next level, so it returns to level selection.
	/// </summary>
	public void OnNextButtonClick()
	{
		if (levelName == "Level1") {
			Application.LoadLevel("22");
		}
		if (levelName == "Level2") {
			Application.LoadLevel("23");
		}
		if (levelName == "Level3") {
			Application.LoadLevel("SelectLevel");
		}
	}

	public void OnSelectButtonClick ()
	{
		Application.LoadLevel("SelectLevel");
	}

	void OnGUI ()
	{
		
	}
}
