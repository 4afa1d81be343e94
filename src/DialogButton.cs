using System;
using UnityEngine;

/// <summary>
/// A sprite button: shows texture2 while pressed and texture1 when released, and raises
/// TouchDown_Click_Event when touched.
/// </summary>
public class DialogButton : MonoBehaviour
{
	public event Action<GameObject> TouchDown_Click_Event;
	public Sprite texture1;
	public Sprite texture2;

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer>().sprite = texture2;
		if (TouchDown_Click_Event != null)
			TouchDown_Click_Event(gameObject);
	}

	void OnMouseUp()
	{
		GetComponent<SpriteRenderer>().sprite = texture1;
	}

	public void SetActive(bool isActive)
	{
		gameObject.SetActive(isActive);
	}
}
