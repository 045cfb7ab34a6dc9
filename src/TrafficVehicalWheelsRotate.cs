using UnityEngine;

public class TrafficVehicalWheelsRotate : MonoBehaviour
{
	//public GameObject
	public GameObject frontLeft;
	public GameObject frontRight;

	public GameObject backLeft;
	public GameObject backRight;

	//public float
	public float speed=4000f;


	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Degrees per second about local X, scaled by frame time. At 4000 and 60 fps that is about
		// 66.7 degrees per frame.
		frontLeft.transform.Rotate (speed * Time.deltaTime, 0f, 0f);
		frontRight.transform.Rotate (speed * Time.deltaTime, 0f, 0f);
		backLeft.transform.Rotate (speed * Time.deltaTime, 0f, 0f);
		backRight.transform.Rotate (speed * Time.deltaTime, 0f, 0f);
	}
}
