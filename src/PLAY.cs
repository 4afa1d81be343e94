using UnityEngine;

public class PLAY : MonoBehaviour {
	public GameObject hud,objective;
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Needs a collider on this object. Shows the HUD and hides the objective object.
	/// </summary>
	void OnMouseDown(){
		hud.SetActive(true);
		objective.SetActive(false);
		Debug.Log("hello");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
