/*
 * Holds references to an Arrow and a LevelManager; its Start and Update do nothing.
 */
using UnityEngine;

public class SetArrowTarget : MonoBehaviour
{
	public Arrow arrowScipt;

	public LevelManager levelManager;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
