/*
 * Loads the scene at build index 1 three seconds after starting.
 */
using UnityEngine;

public class Splash : MonoBehaviour
{

	void Start ()
	{
		Invoke ("Next",3);
	}
	void Next ()
	{
		Application.LoadLevel (1);
	}

}
