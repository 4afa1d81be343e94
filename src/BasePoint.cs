using UnityEngine;

public class BasePoint : MonoBehaviour
{
	public int pointNumber;

	public virtual int GetTagging()
	{
		return pointNumber;
	}
}
