using UnityEngine;

public class DropPoint : MonoBehaviour
{
	//public
	public static bool detectedDrop;

	// Use this for initialization
	void Start ()
	{
		// The static flag persists across scenes, so it is cleared for each new drop point.
		detectedDrop = false;
	}

	/// <summary>
	/// Fires for any collider whose tag contains "Player".
	/// </summary>
	public void OnTriggerEnter(Collider col){
		if (col.tag.Contains("Player")) {
			detectedDrop = true;
			print ("this is drop point");
		}
	}
}
