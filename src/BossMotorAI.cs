using UnityEngine;

/// <summary>
/// A boss bike; the hit scripts read its speed.
/// </summary>
public class BossMotorAI : MonoBehaviour
{
	public float currentSpeed;
}
