using System;
using System.IO;

using UnityEngine;

/// <summary>
/// Moves this object along a PathWay each frame by turning and stepping toward objectToMoveTowards.
/// It also plays a run clip chosen by the object's name.
/// </summary>
public class Way_Points : MonoBehaviour
{
	public Transform objectToMoveTowards;
	//Way-Point Path.
	public PathWay path;
	
	//train Speed.
	public float speed;
	
	//train turn speed also we can convert this to acceleration to make a smooth turn.
	public float turnSpeed;
	
	//Node index . Should be greater than 0 because we will use node-1 as current waypoint.
	public int currentNodeIndex;
	
	//coordinates in 3d space. will use this to calc distance and move train towards it.
	private Transform currentNodeTrasform;
	
	public bool isCustomStart;
	
	private bool follow=true;
	
	void Start ()
	{
		follow = false; // to make sure there wont be two triggers
		Debug.Log ("TrainWayPointFollow starts");
		if (this.isCustomStart) {
			//objectToMoveTowards will be initialize in the custom method
			setCustomStartNode (objectToMoveTowards.gameObject);
		} else
			currentNodeTrasform = path.nodes [currentNodeIndex].transform;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Clip names differ per animal model, so the clip is picked by exact GameObject name.
		// Renaming an object stops its animation.
		if (this.gameObject.name.Equals ("LION") || this.gameObject.name.Equals ("BEAR") || this.gameObject.name.Equals ("HIPPOPOTAMUS"))
			this.gameObject.animation.Play ("run");
		if (this.gameObject.name.Equals ("Deer new2"))
			this.gameObject.animation.Play ("RunLoop");
		
		if (this.gameObject.name.Equals ("Deer new2"))
			this.gameObject.animation.Play ("RunLoop");
		
		if (this.gameObject.name.Equals ("Wolf"))
			this.gameObject.animation.Play ("Run");
		
		
		if (follow) {
			//Logic to make train look towards next waypoint.
			//Turn the train slowly.we have use 1 as base
			float turnSpeedFrameLimit = Mathf.Clamp01 (turnSpeed * Time.deltaTime);
			// The Slerp factor is clamped to 0..1. At turnSpeed 2 and 0.02s frames, the object
			// turns 4% of the remaining angle each frame.
			this.transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (objectToMoveTowards.position - transform.position), turnSpeedFrameLimit);
        
			//Logic to move the train toward next waypoint.
			float frameSpeed = Mathf.Clamp01 (speed * Time.deltaTime);
			// Moves along its own forward axis, not straight at the node. The step is at most 1
			// unit per frame, so speed 10 at 0.02s frames gives 0.2 units.
			transform.position += transform.forward * frameSpeed;
        
			Debug.DrawLine (transform.position, objectToMoveTowards.position, Color.cyan);
        
			checkAndChangeNextNode ();
		}
	}
	
	void checkAndChangeNextNode ()
	{
		
		//If the distance is less than 2 then seems to be target is almost reached.move to next node.
		if ((path.isCircular || currentNodeIndex < path.nodes.Length - 1) && (transform.position - path.nodes [currentNodeIndex].transform.position).magnitude < 2) {
			// Coming within 2 units of the current node advances to the next one; a path that is
			// not circular stays on its last node.
			currentNodeIndex++;
			objectToMoveTowards = path.nodes [currentNodeIndex % path.nodes.Length];
		}
		//If its a circular path turn back to the first waypoint
		if (path.isCircular && path.nodes.Length == currentNodeIndex) {
			// On a circular path the index goes back to 0 once it passes the last node.
			currentNodeIndex = 0;
			objectToMoveTowards = path.nodes [currentNodeIndex];
			currentNodeTrasform = path.nodes [currentNodeIndex].transform;
		}
		
		// On reaching the last index, plays the default clip if an Animation component exists.
		if (path.nodes.Length == currentNodeIndex+1 && gameObject.animation) {
			this.gameObject.animation.Play ();
		}
    	
    	
	}
	
	public void setNewPath (PathWay path_)
	{
		Debug.Log ("setting New Path for" + this.gameObject.name);
		//Set path
		this.path = path_;
		//Set current Node index to 0
		currentNodeIndex = 0;
		
		// Restarts at node 0 and leaves following switched off.
		objectToMoveTowards = path.nodes [currentNodeIndex];
		//Get the current node 
		currentNodeTrasform = path.nodes [currentNodeIndex].transform;
		
		//Stop follow
		follow = false;
	}
	
	/**
   * Checks in the path for custom node if found assign it else just call setNewPath that have set start node as first.
   */
	public void setCustomStartNode (GameObject customStartNode)
	{
		Debug.Log ("setting new path with custom node");
		//get the start node from the custom start node
		for (int i = 0; i < path.nodes.Length; i++) {
			// Nodes are matched by name, and the first match wins. If nothing matches, index and
			// target stay unchanged, but following still turns on.
			if (customStartNode.name == path.nodes [i].name) {
				Debug.Log ("---->customNodeIndex:" + i);
				currentNodeIndex = i;
				objectToMoveTowards = path.nodes [i];
				currentNodeTrasform = objectToMoveTowards.transform;
				break;
			}
		}
    	
		follow = true;
    	
	}
	
}
