/*
 * Plays a short delivery cutscene. On start it hides the motorbike, the main camera, the HUD
 * camera's first child and the objective, pauses the HUD script, and slides its own first child
 * along the flagged axes. After two seconds the movement stops. After four, SwitchBack shows the
 * main camera and a delivered message, then this object destroys itself.
 */
using UnityEngine;

public class DeliveryView : MonoBehaviour {

	private GameObject motorBike;
	private GameObject hudCamera;
	private GameObject mainCamera;
	public bool isLastDelivery=false;
	private Transform pizzaBoy;
	/// <summary>
	/// An axis moves only when its Move flag is set, and its Forward flag picks the positive
	/// direction over the negative. Axes combine, so x and z together move diagonally.
	/// </summary>
	public bool xMove;
	public bool xForward;
	public bool yMove;
	public bool yForward;
	public bool zMove;
	public bool zForward;

	/// <summary>
	/// Cleared by moveControl two seconds after Start, which ends the walk before the view switches
	/// back.
	/// </summary>
	private bool move = true;
	
	private GameObject objective;
	
	// Use this for initialization
	void Start () {
		motorBike=GameObject.Find("Motorbike2");	
		hudCamera=GameObject.Find("Hud Camera");
		mainCamera=GameObject.Find("Main Camera");
		pizzaBoy= gameObject.transform.GetChild(0);
		motorBike.SetActive(false);
		motorBike.rigidbody.isKinematic=true;
		
		hudCamera.transform.GetChild(0).gameObject.SetActive(false);
		hudCamera.GetComponent<HudCameraScript>().isPause=true;
		
		mainCamera.SetActive(false);
		
		objective=GameObject.Find("Objective");
		objective.SetActive(false);
		
		
		// Both timers start together, so movement runs for 2 s and the cutscene ends at 4 s.
		Invoke("SwitchBack",4);
		Invoke("moveControl",2);
	}
	
	// Update is called once per frame
	void Update () {
		if (move) 
		{
			if (xMove) 
			{
				if (xForward) 
				{
					// The speed is 3 units per second whatever the frame rate; at 60 fps each
					// frame adds 0.05.
					pizzaBoy.position = new Vector3 (pizzaBoy.position.x+(Time.deltaTime*3.0f), pizzaBoy.position.y, pizzaBoy.position.z);
				} 
				else if(!xForward) 
				{
					pizzaBoy.position = new Vector3 (pizzaBoy.position.x-(Time.deltaTime*3.0f), pizzaBoy.position.y, pizzaBoy.position.z);
				}
			}
			if (yMove) 
			{
				if (yForward) 
				{
					pizzaBoy.position = new Vector3 (pizzaBoy.position.x, pizzaBoy.position.y+(Time.deltaTime*3.0f), pizzaBoy.position.z);
				} 
				else if(!yForward) 
				{
					pizzaBoy.position = new Vector3 (pizzaBoy.position.x, pizzaBoy.position.y-(Time.deltaTime*3.0f), pizzaBoy.position.z);
				}
			}
			if (zMove) 
			{
				if (zForward) 
				{
					pizzaBoy.position = new Vector3 (pizzaBoy.position.x, pizzaBoy.position.y, pizzaBoy.position.z+(Time.deltaTime*3.0f));
				} 
				else if(!zForward) 
				{
					pizzaBoy.position = new Vector3 (pizzaBoy.position.x, pizzaBoy.position.y, pizzaBoy.position.z-(Time.deltaTime*3.0f));
				}
			}
		}
	}
	
	void SwitchBack()
	{
		mainCamera.SetActive(true);
		
		objective.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("2D/Dialogs/objective-2", typeof(Sprite));	
		objective.transform.GetChild(0).gameObject.GetComponent<TextMesh>().text = "Pizza Delivered";
		objective.SetActive(true);

		// A regular delivery hands control back to the bike and HUD. The last one leaves them
		// hidden and calls the HUD script's setPrefrences instead.
		if (!isLastDelivery) 
		{
			
			motorBike.SetActive(true);
			hudCamera.transform.GetChild(0).gameObject.SetActive(true);
			hudCamera.GetComponent<HudCameraScript>().isPause=false;
		}

		if (isLastDelivery) 
		{
			
			hudCamera.GetComponent<HudCameraScript>().setPrefrences();
		}
		// Destroying this object also removes the pizzaBoy child.
		GameObject.Destroy(gameObject);

		
	}
	void moveControl()
	{
		move = false;
	}
}
