using System;
using UnityEngine;

/**
 * Base of a level's objectives; tells listeners when one is complete.
 **/
public class LevelObject : MonoBehaviour
{
	public static event Action<GameObject> Objective_Complete;
	public bool isLastObjective;
	public string ObjectiveText;

	protected void objectiveComplete()
	{
		if (Objective_Complete != null)
			Objective_Complete(gameObject);
	}
}
