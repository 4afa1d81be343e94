using UnityEngine;

public class LevelManager : MonoBehaviour
{
}
