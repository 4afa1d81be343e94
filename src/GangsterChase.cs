/*
 * Turns a hit from a Car-tagged object into a capture cutscene. It hides the bike, main camera,
 * HUD panel and objective, pauses the HUD script and shows handsUp. Three seconds later SwitchBack
 * restores the camera and shows a caught message. It then returns control, or on the last chase
 * calls setPrefrences, and destroys this object.
 */
using UnityEngine;

public class GangsterChase : MonoBehaviour {
	
	private GameObject motorBike;
	private GameObject hudCamera;
	private GameObject mainCamera;
	public bool isLastChase=false;
	
	private GameObject objective;
	
	public GameObject handsUp;

	// Use this for initialization
	void Start () {
		
		// These lookups must succeed in Start, because GangsterAnimation and SwitchBack use them
		// without checks.
		motorBike=GameObject.FindWithTag("Car");
		hudCamera=GameObject.Find("Hud Camera");
		mainCamera=GameObject.Find("Main Camera");
		objective=GameObject.Find("Objective");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnCollisionEnter(Collision collision){
		Debug.Log("CollisionEnter");
		Debug.Log(collision.gameObject.tag);
		// Only Car-tagged colliders start the capture; other hits are just logged.
		if (collision.gameObject.tag == "Car") 
		{
			GangsterAnimation();	
			transform.parent.gameObject.SetActive(false);
		}
	}
	
	void GangsterAnimation(){
		
		motorBike.SetActive(false);
		motorBike.rigidbody.isKinematic=true;
		hudCamera.transform.GetChild(0).gameObject.SetActive(false);
		hudCamera.GetComponent<HudCameraScript>().isPause=true;
		
		mainCamera.SetActive(false);
		
		objective.SetActive(false);
		
		handsUp.SetActive(true);
		
		Invoke("SwitchBack",3);
	}
	
	void SwitchBack()
	{
		mainCamera.SetActive(true);
		
		objective.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("2D/Dialogs/objective-2", typeof(Sprite));	
		objective.transform.GetChild(0).gameObject.GetComponent<TextMesh>().text = "Culprit Caught.";
		objective.SetActive(true);
		
		if (!isLastChase) 
		{
			
			motorBike.SetActive(true);
			hudCamera.transform.GetChild(0).gameObject.SetActive(true);
			hudCamera.GetComponent<HudCameraScript>().isPause=false;
			// On the last chase handsUp stays visible.
			handsUp.SetActive(false);
		}

		if (isLastChase) 
		{

			hudCamera.GetComponent<HudCameraScript>().setPrefrences();

		}
		GameObject.Destroy(gameObject);
		
	}
}
