using UnityEngine;

/// <summary>
/// Holds the boss chosen for a challenge race (5..1).
/// </summary>
public class BossManager : MonoBehaviour
{
	public static int motorFlag;
}
