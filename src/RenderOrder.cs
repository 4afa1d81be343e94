/*
 * At Start, copies the order set in the inspector into this renderer's sorting order.
 */
using UnityEngine;

public class RenderOrder : MonoBehaviour
{
	public int order;

	private void Start()
	{
		this.renderer.sortingOrder = this.order;
	}
}
