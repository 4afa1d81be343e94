/*
 * Turns the object 0.5 degrees about Y every frame while enabledRotation is set, so its speed
 * follows the frame rate.
 */
using UnityEngine;

public class RotationScript : MonoBehaviour
{
	public bool enabledRotation = true;

	private void Start()
	{
	}

	private void Update()
	{
		if (this.enabledRotation)
		{
			base.transform.Rotate(0f, 0.5f, 0f);
		}
	}
}
