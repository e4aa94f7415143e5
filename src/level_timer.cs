using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A separate countdown from 200 seconds. At zero, unless GamePlay.isgameOver is set, it hides the
/// maps, shows the fail panel, stops time and mutes audio, and shows a video ad once.
/// </summary>
public class level_timer : MonoBehaviour {

	public Text timeText;
	public GameObject levelFail;

	float timeLeft;
	public GameObject map1;
	public GameObject map2;
	public GameObject map3;

	// Use this for initialization
	void Start () {
		timeLeft = 200;
	}
	
	// Update is called once per frame
	void Update () {
		timeLeft -= Time.deltaTime;

		string minutes = ((int)timeLeft / 60).ToString();
		string seconds = ((int)timeLeft % 60).ToString("f0");

		timeText.text = minutes + ":" + seconds;

		if (timeLeft <= 0 && GamePlay.isgameOver==false) {
			map1.SetActive (false);
			map2.SetActive (false);
			map3.SetActive (false);
			// Asked for once, while the fail panel is still hidden. The rest repeats each frame,
			// which keeps time stopped although GamePlay.Update sets it back to 1.
			if (levelFail.activeSelf == false)
				adstest.Instance.Show_videoAD ();
			levelFail.SetActive (true);
			Time.timeScale = 0;
			AudioListener.volume = 0;
		}
	}
}
