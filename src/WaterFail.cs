/*
 * Sets the static waterDetected flag and shows waterDrop when a collider whose tag contains Player
 * enters this trigger.
 */
using UnityEngine;

public class WaterFail : MonoBehaviour
{
	public static bool waterDetected;

	//public GameObject
	public GameObject waterDrop;


	// Use this for initialization
	void Start ()
	{

	}



	public void OnTriggerEnter(Collider col){
		
		if (col.tag.Contains("Player")) {
			waterDetected = true;

			waterDrop.SetActive (true);
			
		}
	}
}
