/*
 * At Start, moves this object to one of three scene markers, chosen at random from the objects
 * named Point1, Point2 and Point3. It then rotates the object by an amount tied to the chosen
 * marker.
 */
using UnityEngine;

public class SetPosition : MonoBehaviour
{
	private Transform p1;

	private Transform p2;

	private Transform p3;

	private Transform setPosition;

	public AudioClip objectiveClip;

	private void Start()
	{
		this.p1 = GameObject.Find("Point1").transform;
		this.p2 = GameObject.Find("Point2").transform;
		this.p3 = GameObject.Find("Point3").transform;
		this.SelectPoint();
	}

	private void SelectPoint()
	{
		// Case 1 turns the object 180 degrees and cases 2 and 3 turn it -90 degrees; each turn
		// adds to the rotation it already has.
		switch (this.RandomInteger())
		{
		case 1:
			this.setPosition = this.p1;
			base.gameObject.transform.position = this.setPosition.position;
			base.gameObject.transform.Rotate(0f, 180f, 0f);
			break;
		case 2:
			this.setPosition = this.p2;
			base.gameObject.transform.position = this.setPosition.position;
			base.gameObject.transform.Rotate(0f, -90f, 0f);
			break;
		case 3:
			this.setPosition = this.p3;
			base.gameObject.transform.position = this.setPosition.position;
			base.gameObject.transform.Rotate(0f, -90f, 0f);
			break;
		}
	}

	private int RandomInteger()
	{
		// The integer overload of Range excludes its upper bound, so this yields 1, 2 or 3 and
		// every switch case can be reached.
		return Random.Range(1, 4);
	}
}
