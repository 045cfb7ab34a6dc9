using UnityEngine;

public class blast : MonoBehaviour
{
	public static bool blastCounter;


	/// <summary>
	/// Sets blastCounter when a player-tagged collider enters.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		
		if (col.tag.Contains("Player")) {
			blastCounter = true;
		}
	}
}
