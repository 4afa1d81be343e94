using UnityEngine;

public class SetCenterOFMass : MonoBehaviour {
public Vector3 com;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Applied every frame, so the rigidbody keeps com as its local centre of mass.
	    transform.rigidbody.centerOfMass=com;
	}
}
