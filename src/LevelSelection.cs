using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;//For Loading the Level

/// <summary>
/// Opens the first "UnlockedLevels" levels by hiding their locks and enabling their buttons; the
/// rest stay disabled. A missing key reads 1, so level 1 is open on a new game.
/// </summary>
public class LevelSelection : MonoBehaviour {

	#region UI Variable
	public GameObject[] LevelButtons;
	public GameObject[] Locks;
	#endregion

	#region Private Variables
	private int unlockedLevels;//To Store Amount of Levels Unlocked and Purchased By Player
	#endregion
	public GameObject loadingIMG;
	public Text totalEarningTxt;
	public int abc;

	void Start ()
	{

		AudioListener.volume = 1;
		Time.timeScale = 1;
		unlockedLevels = PlayerPrefs.GetInt ("UnlockedLevels", 1);///To Get All the Levels Unlocked till now

		for (int i = 0; i <StaticVariables.MaxLevels; i++) 
		{
			if (i < unlockedLevels)
				Locks[i].SetActive(false);
		}
			
		// LevelButtons and Locks need at least StaticVariables.MaxLevels entries each.
		for (int i = 0; i < StaticVariables.MaxLevels; i++) //Enabling and Disabling Buttons According to Levels Unlocked
		{
				
			if (i<unlockedLevels) {
					LevelButtons [i].GetComponent<Button> ().enabled = true;
				} else {
					LevelButtons [i].GetComponent<Button> ().enabled = false;
				}

		}
		totalEarningTxt.text = " $ "+ PlayerPrefs.GetInt("TotalEarning")+"";
	}

	//Used for selecting the Level which Loads the Particular Level According to the Given Index
	public void LevelFun(int LevelNo)
	{
		loadingIMG.SetActive (true);
		PlayerPrefs.SetInt (StaticVariables.LevelPrefs, LevelNo);
		SceneManager.LoadScene("GamePlay");
	}
		
	public void backbtnfun()
	{
		Application.LoadLevel ("VehicleSelection");
	}

	public void Watch()
	{
	}
}
