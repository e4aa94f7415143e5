/*
 * Holds statics shared across scenes: MaxLevels bounds the level-selection loops, LevelPrefs names
 * the saved level-index key, and GamePlay cycles cameraCount. reset puts the flags and counters
 * back and restores normal time.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour
{

	public static int levelId=1,MaxLevels=10;
	public static void reset()
	{
		cameraCount = 0;
		parentCheck=false;
		trainCheck=false;
		winCheck = true;
		Time.timeScale = 1;
		ScoreCount = 0;
		Speed = 0;
		GameOver = false;
		onetime = false;
	}

	public static string LevelPrefs = "Levels";
	public static float Speed;
	public static int ScoreCount;
	public static int Selectid;
	public static bool onetime;
	public static bool GameOver;
	public static bool winCheck = true;
	public static bool trainCheck;
	public static bool parentCheck;
	public static int cameraCount = 0;
}
