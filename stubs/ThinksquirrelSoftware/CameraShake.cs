// Stand-in for the CameraShake asset (not this project's code): tilts the main camera for a short
// fixed time, puts it back, then calls the action.
using System;
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
	public class CameraShake : MonoBehaviour
	{
		const float shakeTime = 0.3f;
		Action done;
		float endTime;
		Transform cameraTransform;
		Quaternion rest;

		public static void Shake(Action callback)
		{
			var shake = new GameObject("CameraShake").AddComponent<CameraShake>();
			var cameras = GameObject.FindGameObjectsWithTag("MainCamera");
			shake.cameraTransform = cameras.Length > 0 ? cameras[0].transform : shake.transform;
			shake.rest = shake.cameraTransform.localRotation;
			shake.done = callback;
			shake.endTime = Time.time + shakeTime;
		}

		void LateUpdate()
		{
			if (Time.time < endTime)
			{
				cameraTransform.localRotation = rest * Quaternion.Euler(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0);
				return;
			}
			cameraTransform.localRotation = rest;
			Destroy(gameObject);
			done();
		}
	}
}
