using UnityEngine;

public class barrierUpDown : MonoBehaviour
{
	//get all gameobject of tag "singal
	private GameObject[] singal;

	// Use this for initialization
	void Start ()
	{
		// The signal list is taken once. Signals created after Start are not switched.
		singal = GameObject.FindGameObjectsWithTag ("singal");
	}
	

	public void OnTriggerEnter(Collider col){

		// Checks the root object's tag, so any child collider of the player counts. The tag must
		// equal "Player" exactly.
		if (col.transform.root.gameObject.tag=="Player") {
			foreach (GameObject mySingal in singal) {

				mySingal.GetComponent<Animator> ().SetBool ("signalon", true);

			} //loop ends
		}
	}

	public void OnTriggerExit(Collider col){
		if (col.transform.root.gameObject.tag=="Player") {
			foreach (GameObject mySingal in singal) {

				mySingal.GetComponent<Animator> ().SetBool ("signalon", false);

			} //loop ends
		}
	}

}
