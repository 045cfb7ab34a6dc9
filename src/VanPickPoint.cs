/*
 * Sets the static vanPickPoint flag when a collider whose tag contains Player enters this trigger,
 * and hides the greenBox-tagged object; Start clears the flag.
 */
using UnityEngine;

public class VanPickPoint : MonoBehaviour
{
	//Private

	private GameObject greenBox;

	//public
	public static bool vanPickPoint;

	// Use this for initialization
	void Start ()
	{
		vanPickPoint = false;


		greenBox = GameObject.FindGameObjectWithTag ("greenBox");
	}


	public void OnTriggerEnter(Collider col){
		if (col.tag.Contains("Player")) {
			vanPickPoint = true;
			print ("this is van pick point");

			greenBox.GetComponent<Renderer> ().enabled = false;
			greenBox.SetActive (false);

		}
	}
}
