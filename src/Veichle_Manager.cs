/*
 * Chooses which vehicle child is active from the PlayerPrefs value Truck. Start puts every child
 * into veichle and deactivates them all. For Truck values 1 to 4, it then activates the child at
 * index Truck-1 and stores that index in TruckSelectionScript.selectedBus. Update activates that
 * same child again whenever CurrentVeichle is null.
 */
using UnityEngine;

public class Veichle_Manager : MonoBehaviour
{
	private GameObject CurrentVeichle;

	public GameObject[] veichle;

	/// <summary>
	/// Stays null unless Truck holds a value from 1 to 4.
	/// </summary>
	public GameObject getCurrentVeichle()
	{
		return this.CurrentVeichle;
	}

	private void Start()
	{
		// Start rebuilds the array from the children, replacing any list set in the inspector; the
		// order of the children decides which index each Truck value maps to.
		this.veichle = new GameObject[base.transform.childCount];
		for (int i = 0; i < base.transform.childCount; i++)
		{
			this.veichle[i] = base.transform.GetChild(i).gameObject;
			this.veichle[i].SetActive(false);
		}
		// Any other Truck value, including 0 when the key is unset, leaves every vehicle inactive
		// and CurrentVeichle null. A Truck value of 4 needs at least four children.
		if (PlayerPrefs.GetInt("Truck") == 1)
		{
			TruckSelectionScript.selectedBus = 0;
			this.veichle[0].SetActive(true);
			this.CurrentVeichle = this.veichle[0];
		}
		if (PlayerPrefs.GetInt("Truck") == 2)
		{
			TruckSelectionScript.selectedBus = 1;
			this.veichle[1].SetActive(true);
			this.CurrentVeichle = this.veichle[1];
		}
		if (PlayerPrefs.GetInt("Truck") == 3)
		{
			TruckSelectionScript.selectedBus = 2;
			this.veichle[2].SetActive(true);
			this.CurrentVeichle = this.veichle[2];
		}
		if (PlayerPrefs.GetInt("Truck") == 4)
		{
			TruckSelectionScript.selectedBus = 3;
			this.veichle[3].SetActive(true);
			this.CurrentVeichle = this.veichle[3];
		}
	}

	private void Update()
	{
		// When Truck is outside 1 to 4, this check stays true and runs every frame without
		// changing anything.
		if (this.CurrentVeichle == null)
		{
			if (PlayerPrefs.GetInt("Truck") == 1)
			{
				this.veichle[0].SetActive(true);
				this.CurrentVeichle = this.veichle[0];
			}
			if (PlayerPrefs.GetInt("Truck") == 2)
			{
				this.veichle[1].SetActive(true);
				this.CurrentVeichle = this.veichle[1];
			}
			if (PlayerPrefs.GetInt("Truck") == 3)
			{
				this.veichle[2].SetActive(true);
				this.CurrentVeichle = this.veichle[2];
			}
			if (PlayerPrefs.GetInt("Truck") == 4)
			{
				this.veichle[3].SetActive(true);
				this.CurrentVeichle = this.veichle[3];
			}
		}
	}
}
