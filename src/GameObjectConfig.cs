using UnityEngine;

/// <summary>
/// A pooled object and whether it is in use.
/// </summary>
public class GameObjectConfig {
	public bool isUsed{ get; set; }
	public GameObject gameObject{ get; set; }
}
