/*
 * Handles collecting a ring: any collider entering this trigger plays the HUD collection sound,
 * deactivates the ring's parent object and increments the TargetObjectives count.
 */
using UnityEngine;

public class RingCollisionDetection : MonoBehaviour {
	public TargetObjectives objectives;
	public HudCameraScript hCameraScript;
	// Use this for initialization
	void Start () {
		hCameraScript = GameObject.Find("Hud Camera").gameObject.GetComponent<HudCameraScript>();
		objectives = GameObject.FindGameObjectWithTag("Objectives").GetComponent<TargetObjectives>();
	}
	
	
	void OnTriggerEnter(Collider collider){
		hCameraScript.playRingCollectionSound();
		this.transform.parent.gameObject.SetActive(false);
		objectives.updateCount();
	}
}
