// Stand-in for the vehicle-physics asset's settings: only the two steering flags that GameManger sets.
public class RCC_Settings
{
	public static readonly RCC_Settings Instance = new RCC_Settings();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
