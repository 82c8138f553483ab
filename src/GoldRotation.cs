using UnityEngine;

/// <summary>
/// Spins a coin around y, starting delay seconds after start().
/// </summary>
public class GoldRotation : MonoBehaviour
{
	public float delay;
	private float speed = 180f;
	private float startTime;

	public void start()
	{
		startTime = Time.time + delay;
	}

	void Update()
	{
		if (Time.time >= startTime)
		{
			transform.Rotate(0, speed * Time.deltaTime, 0);
		}
	}
}
