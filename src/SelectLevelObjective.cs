/*
 * Shows a level's objectives in sequence and points an arrow at the current one. Start makes the
 * arrow visible, hides the last objective and every objective after the first, and reads the level
 * number from PlayerPrefs. Each frame, while any ObjectivePoint-tagged object exists, the arrow
 * aims above this object's first child. Once conditionCheck passes for the level, each objective
 * that follows a destroyed one is turned on. The last objective is turned on when that condition
 * holds and no ObjectivePoint objects remain.
 */
using UnityEngine;

public class SelectLevelObjective : MonoBehaviour
{
	public Transform levelObjective;

	public GameObject arrow;

	public GameObject lastObjective;

	public GameObject[] totalObjectives;

	public GameObject[] gangsters;

	public int levelNum;

	private void Start()
	{
		this.arrow = GameObject.Find("Arrow");
		this.arrow.GetComponent<MeshRenderer>().enabled = true;
		this.lastObjective.SetActive(false);
		// Starts at index 1, so the first objective stays active as the opening target.
		for (int i = 1; i < this.totalObjectives.Length; i++)
		{
			if (this.totalObjectives[i] != null)
			{
				this.totalObjectives[i].SetActive(false);
			}
		}
		this.levelNum = PlayerPrefs.GetInt("Level");
	}

	private void Update()
	{
		if (GameObject.FindGameObjectsWithTag("ObjectivePoint").Length > 0)
		{
			// Treats this object's first child as the current objective; adding 30 to y makes the
			// arrow aim at a point above it.
			this.levelObjective = base.gameObject.transform.GetChild(0).gameObject.transform;
			this.arrow.transform.LookAt(new Vector3(this.levelObjective.position.x, this.levelObjective.position.y + 30f, this.levelObjective.position.z));
		}
		for (int i = 0; i < this.totalObjectives.Length - 1; i++)
		{
			// A null slot means that objective was destroyed, because Unity's == null also matches
			// destroyed objects. Its successor is turned on again every frame while the condition
			// holds.
			if (this.totalObjectives[i] == null && this.totalObjectives[i + 1] != null && this.conditionCheck(this.levelNum))
			{
				this.totalObjectives[i + 1].SetActive(true);
			}
		}
		if (this.conditionCheck(this.levelNum) && GameObject.FindGameObjectsWithTag("ObjectivePoint").Length == 0 && this.lastObjective != null)
		{
			this.lastObjective.SetActive(true);
		}
	}

	/// <summary>
	/// Returns true when the gangsters the level needs are all inactive: gangster 0 for levels 1-4,
	/// gangsters 0-1 for 5-6, gangsters 0-2 for 7, 8 and 10, and gangsters 0-3 for 9. Any other
	/// level number, including 0 when the Level key is unset, returns false.
	/// </summary>
	private bool conditionCheck(int levelNum)
	{
		switch (levelNum)
		{
		case 1:
			if (!this.gangsters[0].activeSelf)
			{
				return true;
			}
			return false;
		case 2:
			if (!this.gangsters[0].activeSelf)
			{
				return true;
			}
			return false;
		case 3:
			if (!this.gangsters[0].activeSelf)
			{
				return true;
			}
			return false;
		case 4:
			if (!this.gangsters[0].activeSelf)
			{
				return true;
			}
			return false;
		case 5:
			if (!this.gangsters[0].activeSelf && !this.gangsters[1].activeSelf)
			{
				return true;
			}
			return false;
		case 6:
			if (!this.gangsters[0].activeSelf && !this.gangsters[1].activeSelf)
			{
				return true;
			}
			return false;
		case 7:
			if (!this.gangsters[0].activeSelf && !this.gangsters[1].activeSelf && !this.gangsters[2].activeSelf)
			{
				return true;
			}
			return false;
		case 8:
			if (!this.gangsters[0].activeSelf && !this.gangsters[1].activeSelf && !this.gangsters[2].activeSelf)
			{
				return true;
			}
			return false;
		case 9:
			if (!this.gangsters[0].activeSelf && !this.gangsters[1].activeSelf && !this.gangsters[2].activeSelf && !this.gangsters[3].activeSelf)
			{
				return true;
			}
			return false;
		case 10:
			if (!this.gangsters[0].activeSelf && !this.gangsters[1].activeSelf && !this.gangsters[2].activeSelf)
			{
				return true;
			}
			return false;
		default:
			return false;
		}
	}
}
