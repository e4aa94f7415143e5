/*
 * Handles the level buttons. Each of level1 to level10 shows the loading panel, loads build index
 * N+3 (level 1 loads 4, level 10 loads 13) and records N in the static levelno. loading_panel
 * hides the panel again after three seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;//For Loading the Level


public class levels : MonoBehaviour {

	/// <summary>
	/// The level1-10 button are used for define the call for panels and functions  for each level
	/// </summary>

	#region UI Variable
	public GameObject loadingg;
	#endregion


	/// <summary>
	/// Static, so it outlives the scene load and can be read from the loaded level.
	/// </summary>
	public static int levelno;

	void Start ()
	{
		Time.timeScale = 1;

		Debug.Log(PlayerPrefs.GetInt("TotalEarning"));
		adstest.Instance.HideBannerAd ();
	}
	// Update is called once per frame
	void Update ()
	{

	}
	/// <summary>
	/// The coroutine starts before the load call; the lines after the call still run in this call,
	/// setting timeScale and levelno.
	/// </summary>
	public void level1()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (4);
		Time.timeScale = 1;
		levelno = 1;
	}

	public void level2()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (5);
		Time.timeScale = 1;
		levelno = 2;
	}

	public void level3()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (6);
		Time.timeScale = 1;
		levelno = 3;
	}

	public void level4()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (7);
		Time.timeScale = 1;
		levelno = 4;
	}

	public void level5()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (8);
		Time.timeScale = 1;
		levelno = 5;
	}

	public void level6()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (9);
		Time.timeScale = 1;
		levelno = 6;
	}

	public void level7()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (10);
		Time.timeScale = 1;
		levelno = 7;
	}

	public void level8()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (11);
		Time.timeScale = 1;
		levelno = 8;
	}
	public void level9()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (12);
		Time.timeScale = 1;
		levelno = 9;
	}
	public void level10()
	{
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (13);
		Time.timeScale = 1;
		levelno = 10;
	}

	IEnumerator loading_panel()
	{
		// WaitForSeconds uses scaled time, so with timeScale at 0 the panel would stay shown;
		// Start and each handler set it to 1.
		yield return new WaitForSeconds (3f);
		loadingg.SetActive (false);
	}
}
