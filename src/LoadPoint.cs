/*
 * Sets the static detected flag when a collider whose tag contains Player enters this trigger, and
 * hides the greenBox-tagged object; Start clears the flag.
 */
using UnityEngine;

public class LoadPoint : MonoBehaviour
{
	//private
	private GameObject greenBox;

	//public
	public static bool detected;

	// Use this for initialization
	void Start ()
	{
		detected = false;


		greenBox = GameObject.FindGameObjectWithTag ("greenBox");
	}
	public void OnTriggerEnter(Collider col){
		if (col.tag.Contains("Player")) {
			detected = true;
			print ("this is loading point");

			greenBox.GetComponent<Renderer> ().enabled = false;
			greenBox.SetActive (false);

		}
	}
}
