using UnityEngine;

public class Arrow : MonoBehaviour
{
}
