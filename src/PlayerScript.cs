/*
 * Turns the vehicle's contacts into results on the GamePlay component of the main camera: a
 * "Finish" trigger counts as success, and a "Fail" trigger or collision counts as a crash. Each
 * tagged object is retagged "Untagged" first, so it fires only once.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {


	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Finish")
		{
			col.gameObject.tag = "Untagged";
			Camera.main.GetComponent<GamePlay>().SuccessFun();
		}
		if (col.gameObject.tag == "Fail") {
			col.gameObject.tag = "Untagged";
			Camera.main.GetComponent<GamePlay> ().FuelNoButton ();
		}


	}


	public void OnCollisionEnter(Collision col)
	{

	if (col.gameObject.tag == "Fail") 
		{
			col.gameObject.tag = "Untagged";
			Camera.main.GetComponent<GamePlay> ().FuelNoButton ();
		}
	}
	
	public void fail()
	{
		
		Camera.main.GetComponent<GamePlay> ().FuelNoButton ();
	}

	public void Success()
	{
		Camera.main.GetComponent<GamePlay>().SuccessFun();
	}
}
