/*
 * Runs one play session. Awake shows the vehicle picked by the saved "v" index (0 to 2). Start
 * shows the level object that matches the saved level index and loads that level's time limit.
 * Update counts the limit down, and stops time while the pause menu or the objective screen is
 * shown. Results pass on through the PlayerPrefs keys "Earning", "Time" and "GameOver", written by
 * SuccessFun, FuelNoButton and OkButton; of these, only SuccessFun also loads a scene. The timer
 * and the game-over flag are statics, so they outlive scene loads and are reset in Start and
 * Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GamePlay : MonoBehaviour {

	public GameObject pauseButton, pauseMenu;
	public GameObject[] vehicles;
	public GameObject[] maps;
	public GameObject map1, map2, map3;

	public GameObject[] Levels;
	public Text TimeText, TotalEarnig;



	public GameObject RccMainCam;
	public GameObject DashboardCam1;
	public GameObject DashboardCam2;
	public GameObject DashboardCam3;
	public GameObject cam_btn1;
	public GameObject cam_btn2;

	public GameObject controlspanal;
	public GameObject letsGopanal;
	public GameObject pick;

	/// <summary>
	/// Static, so its value survives scene loads. Start overwrites it through setLevelValues, and
	/// the 180 here stands only when the saved level index matches no case and no earlier session
	/// has changed it.
	/// </summary>
	public static float targetTime = 180.0F;
	public GameObject Controls, ObjectiveScreen;

	[HideInInspector]
	public GameObject Vehicle, Enviornment;

	[HideInInspector]
	public int earning;

	public Transform pivot;

	public int pivotCount;

	public bool check = false;

	public static bool isgameOver;

	void Awake()
	{
		// Each "v" value 0, 1 or 2 shows exactly one of the first three vehicles and stores it in
		// Vehicle; any other value switches no vehicle and leaves Vehicle as it was. vehicles
		// needs at least three entries.
		if (PlayerPrefs.GetInt ("v") == 0) {
			vehicles [0].SetActive (true);
			vehicles [1].SetActive (false);
			vehicles [2].SetActive (false);
			Vehicle = vehicles [0];
			Debug.Log ("vehical1");
		}
		if (PlayerPrefs.GetInt ("v") == 1) {
			vehicles [0].SetActive (false);
			vehicles [1].SetActive (true);
			vehicles [2].SetActive (false);
			Vehicle = vehicles [1];
			Debug.Log ("vehical2");
		}
		if (PlayerPrefs.GetInt ("v") == 2) {
			vehicles [0].SetActive (false);
			vehicles [1].SetActive (false);
			vehicles [2].SetActive (true);
			Vehicle = vehicles [2];
			Debug.Log ("vehical3");
		}


		isgameOver = false;
	}


	void Start ()
	{


		AudioListener.volume = 1;
		// Only the entry whose index equals the saved level index is switched on; the others keep
		// the state the scene gave them, and an out-of-range index switches none on.
		for (int i = 0; i < Levels.Length; i++) {
			if (i == PlayerPrefs.GetInt (StaticVariables.LevelPrefs)) {
				Levels [i].SetActive (true);
			}
		}


		earning = 250;
		PlayerPrefs.GetInt("TotalEarning",earning);
		TotalEarnig.text = "" + PlayerPrefs.GetInt ("TotalEarning") + "";

		Time.timeScale = 1;
		// Resets the static timer, which would otherwise still hold whatever an earlier session
		// left in it.
		setLevelValues ();
		adstest.Instance.ShowBanner ();



	}

	void Update()
	{

		// If both panels are hidden, only this block runs. If either is shown, the next block also
		// runs and, coming later, leaves controls hidden and time stopped. Time.deltaTime is
		// scaled, so while timeScale stays 0 the subtraction removes nothing.
		if (pauseMenu.activeInHierarchy == false || ObjectiveScreen.activeInHierarchy == false) {
			targetTime -= Time.deltaTime;
			Controls.SetActive (true);

			Time.timeScale = 1;
		} 
		if (pauseMenu.activeInHierarchy == true || ObjectiveScreen.activeInHierarchy == true) 
		{
			Controls.SetActive (false);

			Time.timeScale = 0;
		}

		// ToMinutesColonSeconds truncates, so 125.7 s is shown as "02:05".
		TimeText.text = ToMinutesColonSeconds (targetTime);
		if (targetTime <= 0.0f) {
			targetTime = 0.0f;
		}

		if (targetTime <= 0.0f) {
			FuelNoButton ();
		}
	}

	/// <summary>
	/// Stores the fixed 250 earning and the whole seconds left (37.9 becomes 37) with
	/// "LevelComplete", then loads the "GameOver" scene; PlayerScript calls it on a "Finish"
	/// trigger.
	/// </summary>
	public void SuccessFun()
	{
		PlayerPrefs.SetInt ("Earning", earning);
		PlayerPrefs.SetInt ("Time", (int)targetTime);
		PlayerPrefs.SetString ("GameOver", "LevelComplete");
		SceneManager.LoadScene("GameOver");
	}

	#region UI Button Functions  
	public void FuelYesButton()
	{
		// Needs strictly more than 50, so a total of exactly 50 is refused. On success it deducts
		// 50, hides the pause menu and restores the level's full limit, e.g. level index 1 back to
		// 120 s.
		if (PlayerPrefs.GetInt ("TotalEarning") > 50) {
			PlayerPrefs.SetInt ("TotalEarning", PlayerPrefs.GetInt ("TotalEarning") - 50);
			resumeFunction ();
			setLevelValues ();
			Time.timeScale = 1f;
		} 
		else
		{
		}
	}

	public void FuelNoButton()
	{
		PlayerPrefs.SetInt ("Earning", 0);
		PlayerPrefs.SetInt ("Time", (int)targetTime);
		PlayerPrefs.SetString ("GameOver", "Crash");
	}

	/// <summary>
	/// Records the same crash result as FuelNoButton, but stores 0 for the time instead of the
	/// seconds left.
	/// </summary>
	public void OkButton()
	{
		PlayerPrefs.SetInt ("Earning", 0);
		PlayerPrefs.SetInt ("Time", 0);
		PlayerPrefs.SetString ("GameOver", "Crash");
	}

	/// <summary>
	/// Showing pauseMenu is what stops time: the next Update sees it active and sets timeScale to
	/// 0. The maps hidden here come back only through Resume or letsGo; resumeFunction leaves them
	/// off.
	/// </summary>
	public void pauseFunction()
	{
		pauseMenu.SetActive (true);
		map1.SetActive (false);
		map2.SetActive (false);
		map3.SetActive (false);
		targetTime -= Time.deltaTime;
		adstest.Instance.ShowInterstitial ();

	}

	public void resumeFunction()
	{
		Time.timeScale = 1;
		pauseMenu.SetActive (false);
	}
		
	//Function for Restart UI Button 
	public void RestartFunction()
	{
		Application.LoadLevel (Application.loadedLevel);
		adstest.Instance.ShowInterstitial ();
	}

	public void nextFunction()
	{
		SceneManager.LoadScene ("LevelSelection");
		adstest.Instance.ShowInterstitial ();
	}


	#endregion

	public void Ok()
	{
		ObjectiveScreen.SetActive (false);
	}

	//settig the level vales
	void setLevelValues()
	{
		// Level indices 0 to 10 each set a limit in seconds; e.g. index 7 gives 180, shown as
		// "03:00". Any other index leaves targetTime at whatever the static already held.
		switch (PlayerPrefs.GetInt(StaticVariables.LevelPrefs)) 
		{
		case 0://level1
		
			targetTime = 80.0F;
			break;
		case 1://level2
		
			targetTime = 120.0F;
			break;
		case 2://level3
		
			targetTime = 90.0F;
			break;
		case 3://level4
		
			targetTime = 90.0F;
			break;
		case 4://level5
		
			targetTime = 120.0F;
			break;
		case 5://level6
		
			targetTime = 120.0F;
			break;
		case 6://level7
			
			targetTime = 120.0F;
			break;
		case 7://level8
			
			targetTime = 180.0F;
			break;
		case 8://level9
			
			targetTime = 180.0F;
			break;
		case 9://level10
			
			targetTime = 180.0F;
			break; 
		case 10:
			
			targetTime = 180.0F;
			break; 
		default:
			break;
		}
	}

	public void Resume()
	{
	Time.timeScale = 1;
		pauseMenu.SetActive (false);
		if (PlayerPrefs.GetInt ("v")==0) {
			maps [0].SetActive (true);
			maps [1].SetActive (false);
			maps [2].SetActive (false);
		
		}
		if(PlayerPrefs.GetInt("v")==1)
		{
			maps [0].SetActive (false);
			maps [1].SetActive (true);
			maps [2].SetActive (false);
			
		}
		if(PlayerPrefs.GetInt("v")==2)
		{
			maps [0].SetActive (false);
			maps [1].SetActive (false);
			maps [2].SetActive (true);
			
		}
	}

	public void MenuMenu ()
	{
		SceneManager.LoadScene ("MainMenu");
	}

	//Camera Toggle
	public void CameraButton()
	{
		// Cycles between 0 and 1: from 1 the increment gives 2, which wraps to 0.
		StaticVariables.cameraCount++;
		if (StaticVariables.cameraCount >= 2) {

			StaticVariables.cameraCount = 0;
		}
	}
	private string ToMinutesColonSeconds(float seconds) {

		float remainder = (seconds) % 60;

		// The cast comes before the division, so 179.5 becomes 179 and 179 / 60 gives 2 minutes.
		int Minutes = (int)seconds / 60;
		return ToDualDigit (Minutes) + ":" + ToDualDigit ((int)remainder);

	}	

	private string ToMinutesSeconds(float seconds) {

		float remainder = (seconds) % 60;

		int Minutes = (int)seconds / 60;
		if (ToDualDigit((int)remainder).Equals("00")) 
		{
			return ToDualDigit (Minutes) + "Minutes";
		} 
		else 
		{
			return ToDualDigit (Minutes) + "Min, " + ToDualDigit ((int)remainder) + "Sec";
		}
	}

	/// <summary>
	/// Pads only single digits: 7 gives "07", and 12 stays "12".
	/// </summary>
	private string ToDualDigit(int value) {
		if (value < 10) {
			return "0" + value;
		} else {
			return string.Empty + value;
		}
	}

	public void change_camera_1()
	{
		RccMainCam.SetActive (false);
		DashboardCam1.SetActive (true);
		DashboardCam2.SetActive (true);
		DashboardCam3.SetActive (true);
		cam_btn1.SetActive (false);
		cam_btn2.SetActive (true);

	}
	public void change_camera_2()
	{
		RccMainCam.SetActive (true);
		DashboardCam1.SetActive (false);
		DashboardCam2.SetActive (false);
		DashboardCam3.SetActive (false);
		cam_btn1.SetActive (true);
		cam_btn2.SetActive (false);

	}

	public void setting()
	{
		controlspanal.SetActive (true);
	}

	public void letsGo()
	{
		letsGopanal.SetActive (false);
		if(PlayerPrefs.GetInt("v")==0)
		{
			maps [0].SetActive (true);
			maps [1].SetActive (false);
			maps [2].SetActive (false);

		}
		if(PlayerPrefs.GetInt("v")==1)
		{
			maps [0].SetActive (false);
			maps [1].SetActive (true);
			maps [2].SetActive (false);

		}
		if(PlayerPrefs.GetInt("v")==2)
		{
			maps [0].SetActive (false);
			maps [1].SetActive (false);
			maps [2].SetActive (true);

		}
		pick.SetActive (true);
	}
}
