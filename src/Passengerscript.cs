/*
 * Walks a passenger to the nearer of two bus doors and boards it. The saved "v" index (0 to 2)
 * picks one of three bus and door sets, and each set runs the same logic. Start looks up any bus
 * or door reference left empty and stores the nearer door in moveToward. Update then moves the
 * passenger toward that door each frame and holds the bus still horizontally. Once within 2 units,
 * it parents the passenger to the bus and deactivates it.
 */
using UnityEngine;

public class Passengerscript : MonoBehaviour {
	/// <summary>
	/// Seconds spent idling so far, compared with disappearAfter.
	/// </summary>
	private float time=0;

	void Start()
	{
		if(PlayerPrefs.GetInt("v")==0)
		{
			if(bus1==null)
			{
				// Only references left empty are looked up. busDoor1 needs at least two entries,
				// and objects named Door1 and Door2 must exist in the scene, or reading .transform
				// throws.
				bus1 = GameObject.FindGameObjectWithTag("Player");
			}
			if(busDoor1[0]==null)
			{
				busDoor1[0] = GameObject.Find("Door1").transform; 
			}
			if(busDoor1[1]==null)
			{
				busDoor1[1] = GameObject.Find("Door2").transform; 
			}
			// Strictly less picks door 0, so a tie goes to door 1; e.g. 3 units from Door1 and 5
			// from Door2 gives moveToward 0.
			if(Vector3.Distance(this.transform.position, busDoor1[0].position) < Vector3.Distance(this.transform.position, busDoor1[1].position))
			{
				moveToward = 0;
			}
			else
			{
				moveToward = 1;
			}
		}
		if(PlayerPrefs.GetInt("v")==1)
		{
			if(bus2==null)
			{
				bus2 = GameObject.FindGameObjectWithTag("Player");
			}
			if(busDoor2[0]==null)
			{
				busDoor2[0] = GameObject.Find("Door1").transform; 
			}
			if(busDoor2[1]==null)
			{
				busDoor2[1] = GameObject.Find("Door2").transform; 
			}
			if(Vector3.Distance(this.transform.position, busDoor2[0].position) < Vector3.Distance(this.transform.position, busDoor2[1].position))
			{
				moveToward = 0;
			}
			else
			{
				moveToward = 1;
			}
		}
		if(PlayerPrefs.GetInt("v")==2)
		{
			if(bus3==null)
			{
				bus3 = GameObject.FindGameObjectWithTag("Player");
			}
			if(busDoor3[0]==null)
			{
				busDoor3[0] = GameObject.Find("Door1").transform; 
			}
			if(busDoor3[1]==null)
			{
				busDoor3[1] = GameObject.Find("Door2").transform; 
			}
			if(Vector3.Distance(this.transform.position, busDoor3[0].position) < Vector3.Distance(this.transform.position, busDoor3[1].position))
			{
				moveToward = 0;
			}
			else
			{
				moveToward = 1;
			}
		}
	}
	 
	/// <summary>
	/// The public game objects declared are the different buses for each vehicle
	/// </summary>
	public GameObject bus1;
	public GameObject bus2;
	public GameObject bus3;
	public Transform[] busDoor1;
	public Transform[] busDoor2;
	public Transform[] busDoor3;
	/// <summary>
	/// Index into the current door array, 0 or 1, set in Start.
	/// </summary>
	public int moveToward;

	public enum gender{Male, Female};
	public float speedMoving;
	public bool inBus, destReached;
	public float disappearAfter;
	public float stopDistance;
	public gender Gender;

	void Update()
	{

		if(PlayerPrefs.GetInt("v")==0)
		{
			// A passenger more than 2 units from the door and not yet aboard keeps walking.
			if(Vector3.Distance(this.transform.position, busDoor1[moveToward].position) > 2 
				&& inBus == false) ////Assignment of bus to the particular vehicle
			{
				// MoveTowards never passes the target; at speedMoving 3 and a 0.02 s frame, the
				// passenger moves at most 0.06 units.
				this.transform.position = Vector3.MoveTowards(this.transform.position,
					busDoor1[moveToward].position,
					Time.deltaTime * speedMoving);

				if(Gender == gender.Female)
				{
					this.GetComponent<Animation>().Play("Walk");
				}
				else
				{
					this.GetComponent<Animation>().Play("maleWalk");
				}
				this.transform.LookAt(busDoor1[moveToward]);


				// Keeps the bus's vertical velocity but zeroes its horizontal movement every frame
				// someone is still walking, so the bus stays stopped while they board.
				bus1.GetComponent<Rigidbody>().velocity = new Vector3(0, 
					bus1.GetComponent<Rigidbody>().velocity.y, 
					0);

			}
			else if(Vector3.Distance(this.transform.position, busDoor1[moveToward].position) <= 2 
				&& inBus == false)
			{
				// Parents the passenger to the bus, then switches it off; a deactivated object
				// gets no more Update calls.
				inBus = true;
				this.transform.parent = bus1.transform;
				this.gameObject.SetActive(false);
			}

			else if(inBus)
			{
				if(Gender == gender.Female)
				{
					this.GetComponent<Animation>().Play("Walk");
				}
				else
				{
					this.GetComponent<Animation>().Play("maleWalk");
				}
			}
			else
			{
				// Counts up by frame time while idle; once time reaches disappearAfter, the
				// passenger is switched off.
				if(disappearAfter > time){
					time+= Time.deltaTime;
					if(Gender == gender.Female)
					{
						this.GetComponent<Animation>().Play("idle");
					}
					else
					{
						this.GetComponent<Animation>().Play("maleIdle");
					}
					destReached = true;
				}else
				{
					this.gameObject.SetActive(false);
				}
			}
		}






		// Same steps as above for vehicle index 1, using bus2 and busDoor2.
		if(PlayerPrefs.GetInt("v")==1)
		{
			if(Vector3.Distance(this.transform.position, busDoor2[moveToward].position) > 2 
				&& inBus == false) ////Assignment of bus to the particular vehicle
			{
				this.transform.position = Vector3.MoveTowards(this.transform.position,
					busDoor2[moveToward].position,
					Time.deltaTime * speedMoving);

				if(Gender == gender.Female)
				{
					this.GetComponent<Animation>().Play("Walk");
				}
				else
				{
					this.GetComponent<Animation>().Play("maleWalk");
				}
				this.transform.LookAt(busDoor2[moveToward]);


				bus2.GetComponent<Rigidbody>().velocity = new Vector3(0, 
					bus2.GetComponent<Rigidbody>().velocity.y, 
					0);

			}
			else if(Vector3.Distance(this.transform.position, busDoor2[moveToward].position) <= 2 
				&& inBus == false)
			{
				inBus = true;
				this.transform.parent = bus2.transform;
				this.gameObject.SetActive(false);
			}

			else if(inBus)
			{
				if(Gender == gender.Female)
				{
					this.GetComponent<Animation>().Play("Walk");
				}
				else
				{
					this.GetComponent<Animation>().Play("maleWalk");
				}
			}
			else
			{
				if(disappearAfter > time){
					time+= Time.deltaTime;
					if(Gender == gender.Female)
					{
						this.GetComponent<Animation>().Play("idle");
					}
					else
					{
						this.GetComponent<Animation>().Play("maleIdle");
					}
					destReached = true;
				}else
				{
					this.gameObject.SetActive(false);
				}
			}
		}


		// Same steps for vehicle index 2, using bus3 and busDoor3.
		if(PlayerPrefs.GetInt("v")==2)
		{
			if(Vector3.Distance(this.transform.position, busDoor3[moveToward].position) > 2 
				&& inBus == false) ////Assignment of bus to the particular vehicle
			{
				this.transform.position = Vector3.MoveTowards(this.transform.position,
					busDoor3[moveToward].position, Time.deltaTime * speedMoving);

				if(Gender == gender.Female)
				{
					this.GetComponent<Animation>().Play("Walk");
				}
				else
				{
					this.GetComponent<Animation>().Play("maleWalk");
				}
				this.transform.LookAt(busDoor3[moveToward]);


				bus3.GetComponent<Rigidbody>().velocity = new Vector3(0,
					bus3.GetComponent<Rigidbody>().velocity.y, 
					0);

			}
			else if(Vector3.Distance(this.transform.position, busDoor3[moveToward].position) <= 2 
				&& inBus == false)
			{
				inBus = true;
				this.transform.parent = bus3.transform;
				this.gameObject.SetActive(false);
			}

			else if(inBus)
			{
				if(Gender == gender.Female)
				{
					this.GetComponent<Animation>().Play("Walk");
				}
				else
				{
					this.GetComponent<Animation>().Play("maleWalk");
				}
			}
			else
			{
				if(disappearAfter > time){
					time+= Time.deltaTime;
					if(Gender == gender.Female)
					{
						this.GetComponent<Animation>().Play("idle");
					}
					else
					{
						this.GetComponent<Animation>().Play("maleIdle");
					}
					destReached = true;
				}else
				{
					this.gameObject.SetActive(false);
				}
			}
		}

	}

}
