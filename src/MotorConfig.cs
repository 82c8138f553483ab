/*
 * Empty behaviour; its private ATX800 enum only defines minSpeed as 20.
 */
using UnityEngine;

public class MotorConfig:MonoBehaviour {
    private enum ATX800
    {
        minSpeed=20
    }
	void Start () {	}

	void Update () {	}
}
