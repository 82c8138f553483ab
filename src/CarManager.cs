/*
 * Switches the traffic cars, found by the Car tag on every call, between solid and pass-through
 * colliders, and freezes then restores their velocities around a save-me pause.
 * StopAllCarForSaveMe has to come before ResumeAllCarForSaveMe, since savedVelocity carries each
 * car's speed from one to the other.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Controls the traffic cars (the scene objects tagged Car) for the hidden and save-me items.
/// </summary>
public class CarManager : MonoBehaviour
{
	public bool isHidden;
	/// <summary>
	/// Keyed by car object; a car that appears after a stop is not in it, so a resume leaves that
	/// car untouched.
	/// </summary>
	private Dictionary<GameObject, Vector3> savedVelocity = new Dictionary<GameObject, Vector3>();

	public void CarAllTriggerTrue()
	{
		foreach (GameObject car in GameObject.FindGameObjectsWithTag(ElementTag.Car.ToString()))
		{
			car.collider.isTrigger = true;
		}
	}

	public void CarAllTriggerFalse()
	{
		foreach (GameObject car in GameObject.FindGameObjectsWithTag(ElementTag.Car.ToString()))
		{
			car.collider.isTrigger = false;
		}
	}

	public void StopAllCarForSaveMe()
	{
		savedVelocity.Clear();
		foreach (GameObject car in GameObject.FindGameObjectsWithTag(ElementTag.Car.ToString()))
		{
			savedVelocity[car] = car.rigidbody.velocity;
			car.rigidbody.velocity = Vector3.zero;
		}
	}

	public void ResumeAllCarForSaveMe()
	{
		foreach (KeyValuePair<GameObject, Vector3> kvp in savedVelocity)
		{
			kvp.Key.rigidbody.velocity = kvp.Value;
		}
		// Cleared after restoring, so a second resume does nothing.
		savedVelocity.Clear();
	}
}
