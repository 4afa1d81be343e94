/*
 * Tracks progress toward the saved level's target count. Start activates the child at index level
 * minus one and caches that child's own children. updateCount raises the counter, Update sets
 * isTargetAchieved once the counter reaches the level's entry in levelTargetCount, and
 * getNextObjective returns the first cached child that is still active.
 */
using UnityEngine;

public class TargetObjectives : MonoBehaviour {
	
	int count, currentLevel;
	public int[] levelTargetCount= {1,2,3,4,5,6,7,8,9,10,11,12,13,14,15};
	GameObject[] children;
	int childrenCount;
	public bool isTargetAchieved;
	// Use this for initialization
	void Awake () {
		count =0;
		isTargetAchieved = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// For example, level 3 reads levelTargetCount[2], which is 3 by default, so the third
		// updateCount sets the flag.
		if(!isTargetAchieved && currentLevel > 0 && currentLevel <= levelTargetCount.Length && levelTargetCount[currentLevel-1] <= count){
			isTargetAchieved = true;
			Debug.Log("Target Achieved");
		}
		
	}
	
	void  Start(){
		currentLevel = PlayerPrefs.GetInt("Level");
		Debug.Log("Current Level " + currentLevel);
		if(currentLevel > 0 && currentLevel <= this.transform.childCount){
		//Enable the children
			GameObject currentObject = null;
			currentObject= this.transform.GetChild(currentLevel-1).gameObject;
			currentObject.SetActive(true);
			//Store all children in this.children
		childrenCount = currentObject.transform.childCount;
		children = new GameObject[childrenCount];
		for(int i = 0;i < childrenCount; i++){
			children[i] = currentObject.transform.GetChild(i).gameObject;
		}
		}
	}
	public void updateCount(){
		count++;
	}
	
	public Transform getNextObjective(){

		for(int i= 0 ; i < childrenCount ;i++)
		{
			if(children[i].activeSelf)
			return children[i].transform;
		}
		return null;
	}
	
}
