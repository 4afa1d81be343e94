/*
 * Flashes a siren by switching pointLight on and off every 0.2 seconds, starting at once.
 */
using UnityEngine;

public class SirenLight : MonoBehaviour
{
	public GameObject pointLight;

	private void Start()
	{
		base.InvokeRepeating("LightControl", 0f, 0.2f);
	}

	private void LightControl()
	{
		this.pointLight.SetActive(!this.pointLight.activeSelf);
	}
}
