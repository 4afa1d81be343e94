using UnityEngine;

public class PathWay : MonoBehaviour
{
	public Transform[] nodes;
	public bool isCircular;
}
