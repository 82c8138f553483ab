using UnityEngine;

/// <summary>
/// Destroys its own GameObject removeTime seconds after Start.
/// </summary>
public class DestoryObj : MonoBehaviour {

	public float removeTime;
	// Use this for initialization
	void Start () {
		Destroy (this.gameObject, removeTime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
