using UnityEngine;

public class CharacterWaypoint : MonoBehaviour
{
	//public
	public GameObject[] waypoints;
	public float speed=2f;

	//private
	private int current;

	// Update is called once per frame
	void Update ()
	{
		// Walks to each waypoint in turn and stays at the last one.
		if (current < waypoints.Length) {
			Vector3 target = waypoints [current].transform.position;
			transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
			if (Vector3.Distance (transform.position, target) < 0.01f) {
				current++;
			}
		}
	}
}
