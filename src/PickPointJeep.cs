/*
 * Sets the static jeepPickPoint flag when a collider whose tag contains Player enters this
 * trigger, and hides the greenBox-tagged object; Start clears the flag.
 */
using UnityEngine;

public class PickPointJeep : MonoBehaviour
{
	//Private

	private GameObject greenBox;

	//public
	public static bool jeepPickPoint;

	// Use this for initialization
	void Start ()
	{
		jeepPickPoint = false;


		greenBox = GameObject.FindGameObjectWithTag ("greenBox");
	}


	public void OnTriggerEnter(Collider col){
		if (col.tag.Contains("Player")) {
			jeepPickPoint = true;
			print ("this is jeep pick point");

			greenBox.GetComponent<Renderer> ().enabled = false;
			greenBox.SetActive (false);

		}
	}
}
