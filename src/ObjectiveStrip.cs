/*
 * Shows the current level's objective on a TextMesh and replaces it as objectives are completed.
 * Start picks the first text from the saved "Level" value. While the component is enabled it
 * listens to LevelObject.Objective_Complete, and each event sets the text, plays the attached
 * animation unless the objective is the last one, and may raise a help flag that stipHidden later
 * clears.
 */
using UnityEngine;

public class ObjectiveStrip : MonoBehaviour {
	
	public TextMesh textMesh;
	bool helpShown;
	GameObject helpObject;
	
	// Use this for initialization
	void Start () {
		// Levels outside 1 to 15 match no case, so the text already set on the TextMesh stays.
		int level = PlayerPrefs.GetInt("Level");
		
		switch(level){
		case 1: textMesh.text = "Objective: Drive to bus stand and park the bus. ";
			break;
		case 2: textMesh.text = "Objective: Pick passengers from bus stop.";
			break;
		case 3: textMesh.text = "Objective: Pick passengers from bus stop. ";
			break;
		case 4: textMesh.text = "Objective:\tPick passengers from bus stop.";
			break;
		case 5: textMesh.text = "Objective: Refuel Bus. ";
			break;
		case 6: textMesh.text = "Objective: Pick passengers from bus stop.";
			break;
		case 7: textMesh.text = "Objective:\tPick passengers from bus stop. ";
			break;
		case 8: textMesh.text = "Objective:\tRepair bus at service station.";
			break;
		case 9: textMesh.text = "Objective: Pick passengers from bus stop.";
			break;
		case 10: textMesh.text = "Objective: Drop passengers at bus stop.";
			break;
		case 11: textMesh.text = "Objective: Refuel bus.";
			break;
		case 12: textMesh.text = "Objective: Drop passengers at bus stop.";
		break;
		case 13: textMesh.text = "Objective: Pick passengers from bus stop.";
			break;
		case 14: textMesh.text = "Objective: Pick passengers from bus stop.";
			break;
		case 15: textMesh.text = "Objective: Repair bus at service station.";
			break;
		}

	}
	
	void OnEnable(){
		// The handler is attached only while the strip is enabled; OnDisable can remove a new
		// delegate because delegates for the same method and target compare equal.
		LevelObject.Objective_Complete += new System.Action<GameObject>(showObjecitvieComplete);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void showObjecitvieComplete(GameObject objective){
		
		LevelObject levelObject = objective.GetComponent<LevelObject>();
		
			if(!levelObject.isLastObjective)
				animation.Play();
		
		textMesh.text = levelObject.ObjectiveText;
		
		// This compares the exact runtime type name, so a subclass of PickPointObjective does not
		// match.
		if(levelObject.GetType().Name == "PickPointObjective"){
			PickPointObjective pickPortObjective = objective.GetComponent<PickPointObjective>();

			if(pickPortObjective.next != null && pickPortObjective.next.GetComponent<LevelObject>().GetType().Name == "CraneObjective"){
				helpShown= true;
			}
		}
		else if(levelObject.GetType().Name == "RemoveIceObjective"){
			
		}
		else if(levelObject.GetType().Name == "CraneObjective"){
		}
		
			
	}
	
	void OnDisable(){
		LevelObject.Objective_Complete -= new System.Action<GameObject>(showObjecitvieComplete);
		animation.Stop();
	}
	
	public void stipHidden(){
		if(helpShown){
		helpObject.SetActive(false);	
		helpShown = false;
		}
	}
}
