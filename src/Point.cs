/*
 * A trigger volume that raises the static DropPoint event with its own GameObject when a collider
 * tagged CarCollider enters it.
 */
using System;
using UnityEngine;

public class Point : BasePoint
{
	public static event Action<GameObject> DropPoint;

	public override int GetTagging()
	{
		return base.GetTagging();
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.transform.tag == "CarCollider" && Point.DropPoint != null)
			Point.DropPoint(base.gameObject);
	}
}
