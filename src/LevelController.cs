/*
 * Sets up the objective chain for the chosen level. Each child of this object is one level, and
 * the children of the active level other than StartPosition are waypoints that are turned on one
 * at a time. Start reads the level from PlayerPrefs, turns off every level, turns on level
 * currentLevel-1, collects its waypoints and places the HUD's Truck at its StartPosition. Other
 * code steps the chain with enableNextObjective and reads getCurrentWaypoint; Update sets
 * isComplete once waypointIndex reaches the waypoint count.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{	
	public bool isFuelComplete = false;
	public bool isRepairDone = false;
	public bool isSleepDone = false;
	public bool isStartDone = false;
	public bool isEndDone = false;
	string[] texts;
	int textArrayLength;
	public bool isComplete = false;
	int waypointsLength=0;
	public int waypointIndex;
	
	GameObject[] wayPoints;
	
	public bool[] loadingLevels;
	public Transform[] truckLocations;
	
	public GameObject[] levels;
	public GameObject[][] levelDetails;
	public string[][] levelTexts;
	public GameObject[] trucks;
	public GameObject hudCamera;
	private HudCameraScript hudCameraScript;
	
	int currentTextIndex = -1;
	public int currentLevel;
	Transform endStop;
	
	private bool firstTimeSet;
	
	/// <summary>
	/// Reading the level in Awake sets it before any Start runs.
	/// </summary>
	void Awake(){
		currentLevel = PlayerPrefs.GetInt("Level");		
	}
	
	void Start ()
	{	
		// Levels follow child order, so level n is child n-1.
		levels = new GameObject[transform.childCount];	
		
		for(int i= 0;i < transform.childCount;i++){
		
			levels[i] = transform.GetChild(i).gameObject;					
			levels[i].SetActive(false);
		}
		
	firstTimeSet = false;
			
	currentLevel = PlayerPrefs.GetInt("Level");
	hudCameraScript = (HudCameraScript)hudCamera.transform.gameObject.GetComponent("HudCameraScript");
	
	initLevels();
	
	
	Transform tempStartPos = levels[currentLevel-1].transform.FindChild("StartPosition");
	
	hudCameraScript.Truck.transform.position = tempStartPos.transform.position;
	hudCameraScript.Truck.transform.rotation = tempStartPos.transform.rotation;
	
	Debug.Log(""+ loadingLevels[currentLevel-1]);
	Debug.Log(""+ hudCameraScript.Truck.name);	
	}

	void Update ()
	{			
			activateEndStop();
		
			if(waypointIndex >= waypointsLength)
			{
				isComplete = true;
			}
	}
	
	public void initLevels()
	{
		levels[currentLevel-1].SetActive(true);
		
		// Sized for every child except StartPosition. Inactive children are skipped too, so
		// waypointsLength counts the filled slots: five children with one StartPosition and one
		// inactive give an array of 4 and a length of 3.
		wayPoints = new GameObject[levels[currentLevel-1].transform.childCount-1];
		for(int i=0;i<levels[currentLevel-1].transform.childCount;i++)
		{
			
			if(levels[currentLevel-1].transform.GetChild(i).name!="StartPosition" && levels[currentLevel-1].transform.GetChild(i).gameObject.activeSelf)
				{
					
					wayPoints[waypointsLength] = levels[currentLevel-1].transform.GetChild(i).gameObject;
					// Each collected waypoint is hidden, and only the first is shown afterwards.
					wayPoints[waypointsLength++].SetActive(false);
				}
		}
		Debug.Log("Way Point Length = " + waypointsLength);
		waypointIndex = 0;
		wayPoints[waypointIndex].SetActive(true);
	}
	
	public void activateEndStop()
	{
	}	
	
	public void activateNextLevel()
	{
	}	
	
	/// <summary>
	/// Shows the next waypoint without hiding the current one, and stops at the last: with a length
	/// of 3, an index of 2 stays 2.
	/// </summary>
	public void enableNextObjective()
	{
		Debug.Log(" Way Point Index  " + waypointIndex);
		if(waypointIndex < waypointsLength-1)
		{
			wayPoints[++waypointIndex].SetActive(true );
		}
		Debug.Log(" Way Point Index AfterWards  " + waypointIndex);
	}
	
	/// <summary>
	/// Returns null once the index has passed the last waypoint.
	/// </summary>
	public GameObject getCurrentWaypoint()
	{
		if(waypointIndex < waypointsLength)
		{
			return wayPoints[waypointIndex];
		}
		
		return null;
	}
	
	public string getCurrentText()
	{
		if(currentTextIndex == texts.Length)
		{
			return string.Empty;
		}
		else
		{
			return texts[currentTextIndex];
		}
	}
	
	/// <summary>
	/// Pre-increments from -1, so the first call returns texts[0] and calls after the last text
	/// return an empty string.
	/// </summary>
	public string getNextText()
	{
		if(currentTextIndex < texts.Length-1)
		{
			return texts[++currentTextIndex];
		}	
		return string.Empty;
		
	}
	
	public void initTexts()
	{
		// Levels 0 to 14 are listed; any other level leaves texts as it was.
		switch(currentLevel)
		{
			case 0:
					
						texts = new string[1];
						texts[0] = "Drive to Fuel Depot to Get Fuel";

						break;

			case 1: 
					texts = new string[1];
					texts[0] = "Drive to Fuel Station to Deliver Fuel";				
					break;

			case 2: 
					texts = new string[2];
					texts[0] = "Drive to Fuel Depot to Get Fuel";	
					texts[1] = "Get Some Sleep";
					break;
					
			case 3:
					texts = new string[2];
					texts[0] = "Repair Your Truck From Repair Shop";
					texts[1] = "Drive to Fuel Station to Deliver Fuel";
					break;
					
			case 4:
					texts = new string[2];
					texts[0] = "Drive to Fuel Depot to Get Fuel";
					texts[1] = "Drive to Fuel Station to Deliver Fuel";
					break;
					
			case 5: 
					texts = new string[2];
					texts[0] = "Repair Your Truck From Repair Shop";
					texts[1] = "Drive to Fuel Depot to Get Fuel";
					break;
					
			case 6:	texts = new string[2];	
					texts[0] = "Get Some Sleep";
					texts[1] ="Drive to Fuel Station to Deliver Fuel";							
					break;
					
			case 7: texts = new string[2];	
					texts[0] = "Drive to Fuel Depot to Get Fuel";
					texts[1] ="Drive to Fuel Station to Deliver Fuel";						
					break;
			
			case 8:	texts = new string[3];	
					texts[0] = "Repair Your Truck From Repair Shop";
					texts[1] = "Drive to Fuel Depot to Get Fuel";
					texts[2] = "Drive to Fuel Station to Deliver Fuel";
					break;
					
			case 9: texts = new string[3];	
					texts[0] = "Drive to Fuel Depot to Get Fuel";
					texts[1] ="Get Some Sleep";
					texts[2] ="Drive to Fuel Station to Deliver Fuel";							
					break;
					
			case 10:texts = new string[3];	
					texts[0] = "Drive to Fuel Depot to Get Fuel";
					texts[1] ="Get Some Sleep";	
					texts[2] ="Drive to Fuel Station to Deliver Fuel";				
					break;
					
			case 11:texts = new string[3];	
					texts[0] = "Repair Your Truck From Repair Shop";
					texts[1] = "Drive to Fuel Depot to Get Fuel";
					texts[2] = "Drive to Fuel Station to Deliver Fuel";
					break;
					
			case 12: texts = new string[3];	
					texts[0] = "Get Some Sleep";
					texts[1]= "Drive to Fuel Depot to Get Fuel";
					texts[2] ="Drive to Fuel Station to Deliver Fuel";						
					break;
					
			case 13: texts = new string[4];	
					texts[0] = "Repair Your Truck From Repair Shop";
					texts[1] = "Get Some Sleep";
					texts[2]= "Drive to Fuel Depot to Get Fuel";
					texts[3] ="Drive to Fuel Station to Deliver Fuel";	
					break;
					
			case 14:texts = new string[4];	
					texts[0] = "Repair Your Truck From Repair Shop";
					texts[1] = "Get Some Sleep";
					texts[2]= "Drive to Fuel Depot to Get Fuel";
					texts[3] ="Drive to Fuel Station to Deliver Fuel";	
					break;
		}
	}	
}
