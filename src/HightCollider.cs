using UnityEngine;

/// <summary>
/// Latches isHightReached when anything enters this trigger. Nothing here clears it after Start.
/// </summary>
public class HightCollider : MonoBehaviour
{
	//Indicates if the monster truck reaches the limit hight ot sky.
	public bool isHightReached;
	
	// Use this for initialization
	void Start ()
	{
		isHightReached = false;
	}
	
	/**
 * Code to check if the monster truck has reached the required hight.
 * Can be used to unlock new stuff.
 * Right now its used to play sound and register currency/score.
 */
	void OnTriggerEnter (Collider collider)
	{
		isHightReached = true;
		// Expects the entering collider to have a parent transform.
		if (collider.gameObject.transform.parent.gameObject.name == string.Empty) {
			Debug.Log ("Monster Truck Collided");
		}
	}
}
