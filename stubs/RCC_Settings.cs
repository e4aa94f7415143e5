// Stand-in for the car controller's shared settings asset: the one instance and the two steering
// flags the main menu sets.
public class RCC_Settings {
	public static readonly RCC_Settings Instance = new RCC_Settings ();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
