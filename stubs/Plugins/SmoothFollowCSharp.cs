// Replacement for the camera-follow script SmoothFollowCSharp (own code): each LateUpdate puts its
// camera behind the target, at that height, looking at it.
using UnityEngine;

public class SmoothFollowCSharp : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	void LateUpdate()
	{
		if (!target) return;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt(target);
	}
}
