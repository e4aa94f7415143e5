/*
 * Handles the main menu buttons: it hides the banner ad on start, opens store pages, loads build
 * index 2 to play and picks the steering mode.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	void Start () 
	{
		adstest.Instance.HideBannerAd ();
	}

	public void RateUS()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.busdriving");

	}
	public void MoreApps()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Play()
	{
		Time.timeScale = 1;
		// Loads by build index, not by scene name, so it follows the order of scenes in the build.
		Application.LoadLevel (2);
	}
	public void TiltControl()
	{
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}
	/// <summary>
	/// Clearing both flags leaves neither tilt nor steering-wheel steering selected.
	/// </summary>
	public void ButtonControl()
	{
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
	}
	public void SteeringControl()
	{
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = true;
	}

	
}
