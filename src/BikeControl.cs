using UnityEngine;

/// <summary>
/// Drives the bike from the HUD's values: speedvalue 1 forward, -1 reverse, 0 stop; steerval 1
/// right, -1 left; nos for nitro.
/// </summary>
public class BikeControl : MonoBehaviour
{
	public float speed = 10f;
	public float nitroSpeed = 20f;
	public float turnSpeed = 60f;
	public float speedvalue;
	public float steerval;
	public bool nos;

	void Update()
	{
		transform.Translate(0f, 0f, speedvalue * (nos ? nitroSpeed : speed) * Time.deltaTime);
		transform.Rotate(0f, steerval * turnSpeed * Time.deltaTime, 0f);
	}
}
