/*
 * Any collision wipes saved earnings and time, flags a crash and loads the Game Over scene.
 */
using UnityEngine;

public class BikeAccident : MonoBehaviour {
	
	void OnCollisionEnter (Collision collision) {	
		GameOver();
	
	}
	

	
	void GameOver()
	{
		PlayerPrefs.SetInt("Earning",  0);
		PlayerPrefs.SetInt("Time",  0);
		PlayerPrefs.SetString("GameOver",  "Crash");
		Application.LoadLevel("Game Over");
	}
}
